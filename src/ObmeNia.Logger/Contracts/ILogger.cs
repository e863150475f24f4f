using System;

using ObmeNia.Framework;

namespace ObmeNia.Logger.Contracts
{
    /// <summary>
    /// Logger interface to capturer the logs
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Gets a lgger name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets a value that indicates whether debug logs are enabled
        /// </summary>
        bool IsDebugEnabled { get; }

        /// <summary>
        /// Gets a value that indicates whether error logs are enabled
        /// </summary>
        bool IsErrorEnabled { get; }

        /// <summary>
        /// Gets a value that indicates whether fatal logs are enabled
        /// </summary>
        bool IsFatalEnabled { get; }

        /// <summary>
        /// Gets a value that indicates whether info logs are enabled
        /// </summary>
        bool IsInfoEnabled { get; }

        /// <summary>
        /// Gets a value that indicates whether trace logs are enabled
        /// </summary>
        bool IsTraceEnabled { get; }

        /// <summary>
        /// Gets a value that indicates whether warn logs are enabled
        /// </summary>
        bool IsWarnEnabled { get; }

        /// <param name="logType">Type of the log</param>
        bool IsEnabled(LogType logType);

        /// <param name="logType">Type of the log</param>
        void ObmeNia<T>(LogType logType, T value);

        /// <param name="logType">Type of the log</param>
        void ObmeNia<T>(LogType logType, string message, T argument);

        /// <param name="logType">Type of the log</param>
        void ObmeNia(LogType logType, string message, params object[] args);

        /// <param name="logType">Type of the log</param>
        void ObmeNia<T>(LogType logType, IFormatProvider formatProvider, T value);

        /// <param name="logType">Type of the log</param>
        void ObmeNia<T>(LogType logType, IFormatProvider formatProvider, string message, T argument);

        /// <param name="logType">Type of the log</param>
        void ObmeNia(LogType logType, IFormatProvider formatProvider, string message, params object[] args);

        /// <param name="logType">Type of the log</param>
        void ObmeNia<T1, T2>(LogType logType, string message, T1 argument1, T2 argument2);

        /// <param name="logType">Type of the log</param>
        void ObmeNia<T1, T2>(LogType logType, IFormatProvider formatProvider, string message, T1 argument1, T2 argument2);

        /// <param name="logType">Type of the log</param>
        void ObmeNia<T1, T2, T3>(LogType logType, string message, T1 argument1, T2 argument2, T3 argument3);

        /// <param name="logType">Type of the log</param>
        void ObmeNia<T1, T2, T3>(LogType logType, IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3);

        /// <param name="logType">Type of the log</param>
        void ObmeNiaException(LogType logType, string message, Exception exception);

        /// <summary>
        /// The Debug overloads mirror the ObmeNia overloads one for one, with the level fixed by
        /// the method name instead of passed as a LogType.
        /// </summary>
        void Debug<T>(T value);

        /// <summary>
        /// The generic forms take one to three values as typed parameters, so the call site builds
        /// no object array and boxes no value types; with more than three values a call binds to
        /// the params overload.
        /// </summary>
        void Debug<T>(string message, T argument);

        /// <summary>
        /// Called with a message alone, args arrives as an empty array rather than null.
        /// </summary>
        void Debug(string message, params object[] args);

        /// <summary>
        /// Each overload taking an IFormatProvider has the same shape as one without it, with the
        /// provider added before the message or value.
        /// </summary>
        void Debug<T>(IFormatProvider formatProvider, T value);

        void Debug<T>(IFormatProvider formatProvider, string message, T argument);

        void Debug(IFormatProvider formatProvider, string message, params object[] args);

        void Debug<T1, T2>(string message, T1 argument1, T2 argument2);

        void Debug<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2);

        void Debug<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3);

        void Debug<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3);

        /// <summary>
        /// The exception is its own parameter rather than a format argument, and this method has no
        /// overload with format arguments or a provider.
        /// </summary>
        void DebugException(string message, Exception exception);

        /// <summary>
        /// The Error, Fatal, Info, Trace and Warn groups below repeat the Debug overload set
        /// exactly, differing only in the level named.
        /// </summary>
        void Error<T>(T value);

        void Error<T>(string message, T argument);

        void Error(string message, params object[] args);

        void Error<T>(IFormatProvider formatProvider, T value);

        void Error<T>(IFormatProvider formatProvider, string message, T argument);

        void Error(IFormatProvider formatProvider, string message, params object[] args);

        void Error<T1, T2>(string message, T1 argument1, T2 argument2);

        void Error<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2);

        void Error<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3);

        void Error<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3);

        void ErrorException(string message, Exception exception);

        void Fatal<T>(T value);

        void Fatal<T>(string message, T argument);

        void Fatal(string message, params object[] args);

        void Fatal<T>(IFormatProvider formatProvider, T value);

        void Fatal<T>(IFormatProvider formatProvider, string message, T argument);

        void Fatal(IFormatProvider formatProvider, string message, params object[] args);

        void Fatal<T1, T2>(string message, T1 argument1, T2 argument2);

        void Fatal<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2);

        void Fatal<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3);

        void Fatal<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3);

        void FatalException(string message, Exception exception);

        void Info<T>(T value);

        void Info<T>(string message, T argument);

        void Info(string message, params object[] args);

        void Info<T>(IFormatProvider formatProvider, T value);

        void Info<T>(IFormatProvider formatProvider, string message, T argument);

        void Info(IFormatProvider formatProvider, string message, params object[] args);

        void Info<T1, T2>(string message, T1 argument1, T2 argument2);

        void Info<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2);

        void Info<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3);

        void Info<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3);

        void InfoException(string message, Exception exception);

        void Trace<T>(T value);

        void Trace<T>(string message, T argument);

        void Trace(string message, params object[] args);

        void Trace<T>(IFormatProvider formatProvider, T value);

        void Trace<T>(IFormatProvider formatProvider, string message, T argument);

        void Trace(IFormatProvider formatProvider, string message, params object[] args);

        void Trace<T1, T2>(string message, T1 argument1, T2 argument2);

        void Trace<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2);

        void Trace<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3);

        void Trace<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3);

        void TraceException(string message, Exception exception);

        void Warn<T>(T value);

        void Warn<T>(string message, T argument);

        void Warn(string message, params object[] args);

        void Warn<T>(IFormatProvider formatProvider, T value);

        void Warn<T>(IFormatProvider formatProvider, string message, T argument);

        void Warn(IFormatProvider formatProvider, string message, params object[] args);

        void Warn<T1, T2>(string message, T1 argument1, T2 argument2);

        void Warn<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2);

        void Warn<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3);

        void Warn<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3);

        void WarnException(string message, Exception exception);
    }
}
