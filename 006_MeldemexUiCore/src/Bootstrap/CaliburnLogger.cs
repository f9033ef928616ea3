/*
 * Adapts Caliburn.Micro's ILog to a log4net logger named after the given type.
 */
using Caliburn.Micro;
using System;

namespace Meldemex.Ui.Core.Bootstrap
{
    public class CaliburnLogger : ILog
    {
        private readonly log4net.ILog _innerLogger;

        public CaliburnLogger(Type type)
        {
            _innerLogger = log4net.LogManager.GetLogger(type);
        }

        public void Error(Exception exception)
        {
            // The exception message becomes the log text, and the exception itself is also passed
            // to log4net.
            _innerLogger.Error(exception.Message, exception);
        }

        public void Info(string format, params object[] args)
        {
            _innerLogger.InfoFormat(format, args);
        }

        public void Warn(string format, params object[] args)
        {
            _innerLogger.WarnFormat(format, args);
        }
    }
}
