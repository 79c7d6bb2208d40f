using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;

using log4net;
using log4net.Config;

namespace Dallerex.Logger.Helpers
{
    /// <summary>
    /// Static wrapper around one shared log4net logger; most public methods check the matching
    /// level flag before building or sending a message.
    /// </summary>
    public static class DallerexLogger
    {
        /// <summary>
        /// Shared by every method; the static constructor sets it before any member is used, and
        /// ExternalConfigure replaces it.
        /// </summary>
        private static ILog logger;

        /// <summary>
        /// Gets the logger named after log4net's hierarchy Logger type, then loads log4net settings
        /// from the application configuration with the parameterless XmlConfigurator.Configure.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification="Static ctor is required here.")]
        static DallerexLogger()
        {
            logger = LogManager.GetLogger(typeof(log4net.Repository.Hierarchy.Logger));
            XmlConfigurator.Configure();
        }

        /// <summary>
        /// Returns false instead of throwing if the logger field is null.
        /// </summary>
        public static bool IsDebugEnabled => logger?.IsDebugEnabled ?? false;

        public static bool IsInfoEnabled => logger?.IsInfoEnabled ?? false;

        /// <summary>
        /// Fetches the logger again and loads settings from the given file instead of the
        /// application configuration, so messages logged after this call use that file's setup.
        /// </summary>
        public static void ExternalConfigure(string configFile)
        {
            logger = LogManager.GetLogger(typeof(log4net.Repository.Hierarchy.Logger));
            XmlConfigurator.Configure(new FileInfo(configFile));
        }

        /// <summary>
        /// Runs logAction only when canExecute is true; callers pass the level flag, so the log
        /// call inside the lambda is skipped when that level is off.
        /// </summary>
        private static void Log(Action logAction, bool canExecute)
        {
            if (canExecute)
            {
                logAction();
            }
        }

        /// <summary>
        /// Null or empty text becomes "Unknown error", and the id goes in front so the line can be
        /// found later; for example, text "Save" gives ***[id="&lt;guid&gt;"]*** Save: followed by
        /// the exception's ToString.
        /// </summary>
        private static void Error(string messageText, Exception exception, Guid id)
        {
            string msg = string.IsNullOrEmpty(messageText) ? "Unknown error" : messageText;
            var errorMessage = $"***[id=\"{id}\"]*** {msg}: {exception}";

            Log(() => logger.Error(errorMessage, exception), logger.IsErrorEnabled);
        }

        public static void Info(string message)
        {
            Log(() => logger.Info(message ?? string.Empty), logger.IsInfoEnabled);
        }

        public static void LogInfo(string messageText)
        {
            Info(messageText);
        }

        /// <summary>
        /// The ToString call on the formattable message runs only when Info is enabled.
        /// </summary>
        public static void LogInfoFormat(IFormattable formattableMessage)
        {
            if (logger.IsInfoEnabled)
            {
                logger.Info(formattableMessage.ToString());
            }
        }

        public static void LogDebug(string messageText)
            =>
                Log(
                    () => logger.Debug(messageText ?? string.Empty), logger.IsDebugEnabled);

        /// <summary>
        /// Uses the same "Unknown error" fallback as Error, but adds no id and logs at debug level.
        /// </summary>
        public static void LogDebug(string messageText, Exception exception)
        {
            var msg = string.IsNullOrEmpty(messageText) ? "Unknown error" : messageText;
            var errorMessage = $"{msg}: {exception}";

            Log(() => logger.Debug(errorMessage, exception), logger.IsDebugEnabled);
        }

        /// <summary>
        /// The delegate is invoked only when debug is on; a null delegate or a null result is
        /// logged as an empty string.
        /// </summary>
        public static void LogDebug(Func<string> logFunc)
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug(logFunc?.Invoke() ?? string.Empty);
            }
        }

        public static void LogDebugFormat(IFormattable formattableMessage)
        {
            if (logger.IsDebugEnabled)
            {
                logger.Debug(formattableMessage.ToString());
            }
        }

        /// <summary>
        /// Only when canExecute holds and a producer is given, fills one new StringBuilder through
        /// outputProducer and hands its final text to loggingAction once.
        /// </summary>
        private static void LogBulk(Action<StringBuilder> outputProducer, Action<string> loggingAction, bool canExecute)
        {
            if (canExecute && outputProducer != null)
            { 
                /*
                * This seem very ugly because of lambdas, but is the way to reuse code and AVOID strings concatenation, when is not needed
                * since the severity set to log (error, debug,...) is not enough to let them be computed.
                *
                * This way our StringBuilder object will accumulate all messages into it and then create resulting string once.
                */
                var output = new StringBuilder();
                outputProducer(output);
                loggingAction(output.ToString());
            }
        }

        /// <summary>
        /// Creates a new Guid on each call, so every logged error gets its own id.
        /// </summary>
        public static void LogError(Exception exception)
        {
            var id = Guid.NewGuid();
            Error(null, exception, id);
        }

        public static void LogError(string messageText, Exception exception)
        {
            var id = Guid.NewGuid();
            Error(messageText, exception, id);
        }

        public static void LogWarning(string messageText)
            =>
                Log(
                    () =>
                        logger.Warn(messageText ?? string.Empty),
                        logger.IsWarnEnabled);

        /// <summary>
        /// Gives the exception to log4net as a separate argument instead of putting it into the
        /// message text; null text is logged as empty.
        /// </summary>
        public static void LogWarning(string messageText, Exception exception)
            =>
                Log(
                    () =>
                        logger.Warn(
                            messageText ?? string.Empty,
                            exception),
                        logger.IsWarnEnabled);

        /// <summary>
        /// As with LogInfoFormat, the message's ToString runs only when Warn is enabled.
        /// </summary>
        public static void LogWarningFormat(IFormattable formattableMessage)
        {
            if (logger.IsWarnEnabled)
            {
                logger.Warn(formattableMessage.ToString());
            }
        }
    }
}
