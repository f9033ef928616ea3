/*
 * Extension methods let any object log through an IAnalyticLog named after its runtime type, which
 * is fetched from AnalyticLogManager on every call. The Debug overloads and the lambda Warn
 * overload test the level first, so message building is skipped when that level is off. A null
 * context fails when its type is read.
 */
using System;

namespace Meldemex.Core.Logging
{
    public static class LoggingMixinListener
    {
        public static bool CheckLoggingContext { get; set; }

        /// <summary>
        /// The name comes from the runtime type, so a subclass logs under its own full name rather
        /// than that of the class declaring the call.
        /// </summary>
        public static IAnalyticLog Logger(this object loggingContext)
        {
            CheckCanLogInContext(loggingContext);
            return GetLoggerForContext(loggingContext);
        }

        public static void LogDebug(this object loggingContext, Func<string> messageBuilder)
        {
            CheckCanLogInContext(loggingContext);
            // The level check comes first, so messageBuilder runs only when debug output is on;
            // the logger is looked up twice, once to check and once to write.
            if (loggingContext.Logger().IsDebugEnabled)
            {
                GetLoggerForContext(loggingContext).Debug(messageBuilder.Invoke());
            }
        }

        public static void LogDebug(this object loggingContext, string message, params object[] messageParameters)
        {
            CheckCanLogInContext(loggingContext);
            if (loggingContext.Logger().IsDebugEnabled)
            {
                GetLoggerForContext(loggingContext).DebugFormat(message, messageParameters);
            }
        }

        public static void LogWarn(this object loggingContext, Func<string> messageBuilder)
        {
            CheckCanLogInContext(loggingContext);
            if (loggingContext.Logger().IsWarnEnabled)
            {
                GetLoggerForContext(loggingContext).Warn(messageBuilder.Invoke());
            }
        }

        public static void LogWarn(this object loggingContext, string message, params object[] messageParameters)
        {
            CheckCanLogInContext(loggingContext);
            // No enabled check is needed here, because log4net's WarnFormat tests the level itself
            // before formatting.
            GetLoggerForContext(loggingContext).WarnFormat(message, messageParameters);
        }

        public static void LogInfo(this object loggingContext, string message, params object[] messageParameters)
        {
            CheckCanLogInContext(loggingContext);
            GetLoggerForContext(loggingContext).InfoFormat(message, messageParameters);
        }

        public static void LogException(this object loggingContext, Exception ex)
        {
            // Logs the exception's full ToString text, including stack trace and inner exceptions,
            // at error level.
            loggingContext.LogError(ex.ToString());
        }

        public static void LogError(this object loggingContext, string message, params object[] messageParameters)
        {
            CheckCanLogInContext(loggingContext);
            GetLoggerForContext(loggingContext).ErrorFormat(message, messageParameters);
        }
        
        public static void LogAnalytic(this object loggingContext, Func<string> messageBuilder)
        {
        }

        public static void LogAnalytic(this object loggingContext, string message, params object[] messageParameters)
        {
        }

        private static IAnalyticLog GetLoggerForContext(object loggingContext)
        {
            // AnalyticLogManager.GetLogger(Type) reads its calling assembly, which is this library
            // rather than the object's assembly, so that assembly selects the repository.
            return AnalyticLogManager.GetLogger(loggingContext.GetType());
        }

        private static void CheckCanLogInContext(object context)
        {
        }
    }
}
