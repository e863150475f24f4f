using System;

using ObmeNia.Framework;
using ObmeNia.Logger.Contracts;
using ObmeNia.NLog;

using NLog;
using NLog.Config;

namespace ObmeNia.Logger
{
    /// <summary>
    /// Wraps one NLog logger whose only target is ObmeNiaTarget. Every member forwards to the NLog
    /// method with the same level and arguments, so handling of null or malformed format strings is
    /// NLog's.
    /// </summary>
    public sealed class ObmeNiaLogger : Contracts.ILogger
    {
        #region Variables

        /// <summary>
        /// This logger is obtained from the process-wide LogManager, so it follows whatever
        /// configuration LogManager holds at the time of each call.
        /// </summary>
        private global::NLog.Logger _InternalLogger;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        private ObmeNiaLogger()
        {
        }

        /// <summary>
        /// Initialize a new instance of ObmeNia Logger
        /// </summary>
        /// <param name="applicationKey">Application key</param>
        /// <param name="deviceKey">Device key</param>
        /// <param name="ownerKey">Owner key</param>
        /// <param name="layout">Message layout of the log</param>
        /// <param name="isTakingPictureEnabled">
        /// If it is true then it takes picture from front camera on each log.
        /// It false then it doesn't take picture
        /// </param>
        internal ObmeNiaLogger(string applicationKey, string deviceKey, string ownerKey, string layout, bool isTakingPictureEnabled)
        {
            // All keys are fixed here, and every entry this logger writes carries them. Layout
            // turns the message into the stored Message field.
            var myTarget = new ObmeNiaTarget()
            {
                ApplicationKey = applicationKey,
                DeviceKey = deviceKey,
                IsTakingPictureEnabled = isTakingPictureEnabled,
                Layout = layout,
                Name = "ObmeNiaTarget",
                OwnerKey = ownerKey,
            };
            // Rule "*" from Trace up sends every logger name and every level to the target, so
            // every Is*Enabled property is true.
            var loggingRule = new LoggingRule("*", LogLevel.Trace, myTarget);
            var config = new LoggingConfiguration();

            config.AddTarget("MyObmeNiaTarget", myTarget);
            config.LoggingRules.Add(loggingRule);

            // Assigning replaces the process-wide NLog configuration and initializes the target,
            // which opens or creates the storage container. Targets configured elsewhere no longer
            // receive events.
            LogManager.Configuration = config;

            // Every entry carries the logger name "MyLogger", not the caller's class.
            _InternalLogger = LogManager.GetLogger("MyLogger");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Name of the ObmeNia Logger
        /// </summary>
        public string Name
        {
            // This is fixed text, unrelated to the NLog logger name "MyLogger".
            get { return "ObmeNia.Logger"; }
        }

        /// <summary>
        /// The Is*Enabled properties read the live NLog configuration. With the constructor's rule
        /// they are all true until LogManager.Configuration is replaced.
        /// </summary>
        public bool IsDebugEnabled
        {
            get { return _InternalLogger.IsDebugEnabled; }
        }

        public bool IsErrorEnabled
        {
            get { return _InternalLogger.IsErrorEnabled; }
        }

        public bool IsFatalEnabled
        {
            get { return _InternalLogger.IsFatalEnabled; }
        }

        public bool IsInfoEnabled
        {
            get { return _InternalLogger.IsInfoEnabled; }
        }

        public bool IsTraceEnabled
        {
            get { return _InternalLogger.IsTraceEnabled; }
        }

        public bool IsWarnEnabled
        {
            get { return _InternalLogger.IsWarnEnabled; }
        }

        #endregion

        #region Methods

        /// <param name="logType">Type of the log</param>
        public bool IsEnabled(LogType logType)
        {
            // LogType becomes an NLog level through ConvertToLogLevel, the same call every ObmeNia
            // overload uses, so a level check and a log call agree.
            return _InternalLogger.IsEnabled(logType.ConvertToLogLevel());
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNia<T>(LogType logType, T value)
        {
            // Without a format string, NLog renders the value itself as the message.
            _InternalLogger.Log<T>(logType.ConvertToLogLevel(), value);
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNia<T>(LogType logType, string message, T argument)
        {
            // message is a format string whose {0} takes argument. For example, "order {0}" with
            // 42 is stored as "order 42" inside the layout.
            _InternalLogger.Log<T>(logType.ConvertToLogLevel(), message, argument);
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNia(LogType logType, string message, params object[] args)
        {
            // args fill {0}, {1} and so on in order. The test logs "order {0} shipped to {1}" and
            // finds both values in Message.
            _InternalLogger.Log(logType.ConvertToLogLevel(), message, args);
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNia<T>(LogType logType, IFormatProvider formatProvider, T value)
        {
            // The format provider sets culture-dependent formatting of the value, such as the
            // decimal separator.
            _InternalLogger.Log<T>(logType.ConvertToLogLevel(), formatProvider, value);
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNia<T>(LogType logType, IFormatProvider formatProvider, string message, T argument)
        {
            _InternalLogger.Log<T>(logType.ConvertToLogLevel(), formatProvider, message, argument);
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNia(LogType logType, IFormatProvider formatProvider, string message, params object[] args)
        {
            // formatProvider applies to every argument in args; for example, a culture that writes
            // 1,5 for 1.5.
            _InternalLogger.Log(logType.ConvertToLogLevel(), formatProvider, message, args);
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNia<T1, T2>(LogType logType, string message, T1 argument1, T2 argument2)
        {
            // Typed overloads for two and three arguments avoid building a params array on each
            // call.
            _InternalLogger.Log<T1, T2>(logType.ConvertToLogLevel(), message, argument1, argument2);
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNia<T1, T2>(LogType logType, IFormatProvider formatProvider, string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Log<T1, T2>(logType.ConvertToLogLevel(), formatProvider, message, argument1, argument2);
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNia<T1, T2, T3>(LogType logType, string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Log<T1, T2, T3>(logType.ConvertToLogLevel(), message, argument1, argument2, argument3);
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNia<T1, T2, T3>(LogType logType, IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Log<T1, T2, T3>(logType.ConvertToLogLevel(), formatProvider, message, argument1, argument2, argument3);
        }

        /// <param name="logType">Type of the log</param>
        public void ObmeNiaException(LogType logType, string message, Exception exception)
        {
            // The exception goes into the event's Exception field. The target stores it as its
            // full ToString text, apart from the message.
            _InternalLogger.LogException(logType.ConvertToLogLevel(), message, exception);
        }

        /// <summary>
        /// The Debug overloads below are the ObmeNia overloads with the level fixed. They take the
        /// same arguments and format the same way.
        /// </summary>
        public void Debug<T>(T value)
        {
            _InternalLogger.Debug<T>(value);
        }

        public void Debug<T>(string message, T argument)
        {
            _InternalLogger.Debug<T>(message, argument);
        }

        public void Debug(string message, params object[] args)
        {
            _InternalLogger.Debug(message, args);
        }

        public void Debug<T>(IFormatProvider formatProvider, T value)
        {
            _InternalLogger.Debug<T>(formatProvider, value);
        }

        public void Debug<T>(IFormatProvider formatProvider, string message, T argument)
        {
            _InternalLogger.Debug<T>(formatProvider, message, argument);
        }

        public void Debug(IFormatProvider formatProvider, string message, params object[] args)
        {
            _InternalLogger.Debug(formatProvider, message, args);
        }

        public void Debug<T1, T2>(string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Debug<T1, T2>(message, argument1, argument2);
        }

        public void Debug<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Debug<T1, T2>(formatProvider, message, argument1, argument2);
        }

        public void Debug<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Debug<T1, T2, T3>(message, argument1, argument2, argument3);
        }

        public void Debug<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Debug<T1, T2, T3>(formatProvider, message, argument1, argument2, argument3);
        }

        /// <summary>
        /// Message and exception are stored separately, as ObmeNiaException does.
        /// </summary>
        public void DebugException(string message, Exception exception)
        {
            _InternalLogger.DebugException(message, exception);
        }

        /// <summary>
        /// The Error overloads have the same shapes as Debug, with the level fixed to Error.
        /// </summary>
        public void Error<T>(T value)
        {
            _InternalLogger.Error<T>(value);
        }

        public void Error<T>(string message, T argument)
        {
            _InternalLogger.Error<T>(message, argument);
        }

        public void Error(string message, params object[] args)
        {
            _InternalLogger.Error(message, args);
        }

        public void Error<T>(IFormatProvider formatProvider, T value)
        {
            _InternalLogger.Error<T>(formatProvider, value);
        }

        public void Error<T>(IFormatProvider formatProvider, string message, T argument)
        {
            _InternalLogger.Error<T>(formatProvider, message, argument);
        }

        public void Error(IFormatProvider formatProvider, string message, params object[] args)
        {
            _InternalLogger.Error(formatProvider, message, args);
        }

        public void Error<T1, T2>(string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Error<T1, T2>(message, argument1, argument2);
        }

        public void Error<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Error<T1, T2>(formatProvider, message, argument1, argument2);
        }

        public void Error<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Error<T1, T2, T3>(message, argument1, argument2, argument3);
        }

        public void Error<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Error<T1, T2, T3>(formatProvider, message, argument1, argument2, argument3);
        }

        /// <summary>
        /// The test expects Message "Error|payment ... failed" and an Exception that starts with
        /// the exception's type and text.
        /// </summary>
        public void ErrorException(string message, Exception exception)
        {
            _InternalLogger.ErrorException(message, exception);
        }

        /// <summary>
        /// The Fatal overloads have the same shapes as Debug, with the level fixed to Fatal, the
        /// highest level.
        /// </summary>
        public void Fatal<T>(T value)
        {
            _InternalLogger.Fatal<T>(value);
        }

        public void Fatal<T>(string message, T argument)
        {
            _InternalLogger.Fatal<T>(message, argument);
        }

        public void Fatal(string message, params object[] args)
        {
            _InternalLogger.Fatal(message, args);
        }

        public void Fatal<T>(IFormatProvider formatProvider, T value)
        {
            _InternalLogger.Fatal<T>(formatProvider, value);
        }

        public void Fatal<T>(IFormatProvider formatProvider, string message, T argument)
        {
            _InternalLogger.Fatal<T>(formatProvider, message, argument);
        }

        public void Fatal(IFormatProvider formatProvider, string message, params object[] args)
        {
            _InternalLogger.Fatal(formatProvider, message, args);
        }

        public void Fatal<T1, T2>(string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Fatal<T1, T2>(message, argument1, argument2);
        }

        public void Fatal<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Fatal<T1, T2>(formatProvider, message, argument1, argument2);
        }

        public void Fatal<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Fatal<T1, T2, T3>(message, argument1, argument2, argument3);
        }

        public void Fatal<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Fatal<T1, T2, T3>(formatProvider, message, argument1, argument2, argument3);
        }

        public void FatalException(string message, Exception exception)
        {
            _InternalLogger.FatalException(message, exception);
        }

        /// <summary>
        /// The Info overloads have the same shapes as Debug, with the level fixed to Info.
        /// </summary>
        public void Info<T>(T value)
        {
            _InternalLogger.Info<T>(value);
        }

        public void Info<T>(string message, T argument)
        {
            _InternalLogger.Info<T>(message, argument);
        }

        public void Info(string message, params object[] args)
        {
            _InternalLogger.Info(message, args);
        }

        public void Info<T>(IFormatProvider formatProvider, T value)
        {
            _InternalLogger.Info<T>(formatProvider, value);
        }

        public void Info<T>(IFormatProvider formatProvider, string message, T argument)
        {
            _InternalLogger.Info<T>(formatProvider, message, argument);
        }

        public void Info(IFormatProvider formatProvider, string message, params object[] args)
        {
            _InternalLogger.Info(formatProvider, message, args);
        }

        public void Info<T1, T2>(string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Info<T1, T2>(message, argument1, argument2);
        }

        public void Info<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Info<T1, T2>(formatProvider, message, argument1, argument2);
        }

        public void Info<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Info<T1, T2, T3>(message, argument1, argument2, argument3);
        }

        public void Info<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Info<T1, T2, T3>(formatProvider, message, argument1, argument2, argument3);
        }

        public void InfoException(string message, Exception exception)
        {
            _InternalLogger.InfoException(message, exception);
        }

        /// <summary>
        /// The Trace overloads have the same shapes as Debug, with the level fixed to Trace, the
        /// lowest level the constructor's rule lets through.
        /// </summary>
        public void Trace<T>(T value)
        {
            _InternalLogger.Trace<T>(value);
        }

        public void Trace<T>(string message, T argument)
        {
            _InternalLogger.Trace<T>(message, argument);
        }

        public void Trace(string message, params object[] args)
        {
            _InternalLogger.Trace(message, args);
        }

        public void Trace<T>(IFormatProvider formatProvider, T value)
        {
            _InternalLogger.Trace<T>(formatProvider, value);
        }

        public void Trace<T>(IFormatProvider formatProvider, string message, T argument)
        {
            _InternalLogger.Trace<T>(formatProvider, message, argument);
        }

        public void Trace(IFormatProvider formatProvider, string message, params object[] args)
        {
            _InternalLogger.Trace(formatProvider, message, args);
        }

        public void Trace<T1, T2>(string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Trace<T1, T2>(message, argument1, argument2);
        }

        public void Trace<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Trace<T1, T2>(formatProvider, message, argument1, argument2);
        }

        public void Trace<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Trace<T1, T2, T3>(message, argument1, argument2, argument3);
        }

        public void Trace<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Trace<T1, T2, T3>(formatProvider, message, argument1, argument2, argument3);
        }

        public void TraceException(string message, Exception exception)
        {
            _InternalLogger.TraceException(message, exception);
        }

        /// <summary>
        /// The Warn overloads have the same shapes as Debug, with the level fixed to Warn.
        /// </summary>
        public void Warn<T>(T value)
        {
            _InternalLogger.Warn<T>(value);
        }

        public void Warn<T>(string message, T argument)
        {
            _InternalLogger.Warn<T>(message, argument);
        }

        public void Warn(string message, params object[] args)
        {
            _InternalLogger.Warn(message, args);
        }

        public void Warn<T>(IFormatProvider formatProvider, T value)
        {
            _InternalLogger.Warn<T>(formatProvider, value);
        }

        public void Warn<T>(IFormatProvider formatProvider, string message, T argument)
        {
            _InternalLogger.Warn<T>(formatProvider, message, argument);
        }

        public void Warn(IFormatProvider formatProvider, string message, params object[] args)
        {
            _InternalLogger.Warn(formatProvider, message, args);
        }

        public void Warn<T1, T2>(string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Warn<T1, T2>(message, argument1, argument2);
        }

        public void Warn<T1, T2>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2)
        {
            _InternalLogger.Warn<T1, T2>(formatProvider, message, argument1, argument2);
        }

        public void Warn<T1, T2, T3>(string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Warn<T1, T2, T3>(message, argument1, argument2, argument3);
        }

        public void Warn<T1, T2, T3>(IFormatProvider formatProvider, string message, T1 argument1, T2 argument2, T3 argument3)
        {
            _InternalLogger.Warn<T1, T2, T3>(formatProvider, message, argument1, argument2, argument3);
        }

        public void WarnException(string message, Exception exception)
        {
            _InternalLogger.WarnException(message, exception);
        }
        #endregion
    }
}
