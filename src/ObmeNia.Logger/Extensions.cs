using ObmeNia.Framework;
using NLog;

namespace ObmeNia.Logger
{
    internal static class Extensions
    {
        internal static LogLevel ConvertToLogLevel(this LogType logType)
        {
            if (logType == LogType.Debug) return LogLevel.Debug;

            if (logType == LogType.Error) return LogLevel.Error;

            if (logType == LogType.Fatal) return LogLevel.Fatal;

            if (logType == LogType.Info) return LogLevel.Info;

            if (logType == LogType.Trace) return LogLevel.Trace;

            if (logType == LogType.Warn) return LogLevel.Warn;

            // Any value not matched above, such as an integer cast to LogType, maps to Off rather
            // than throwing.
            return LogLevel.Off;
        }
    }
}
