/*
 * A log4net ILog that adds an Analytic level, with plain, exception and format overloads and a
 * check for whether it is enabled.
 */
using System;
using log4net;
using log4net.Core;

namespace Meldemex.Core.Logging
{
    public interface IAnalyticLog : ILog, ILoggerWrapper
    {
        void Analytic(object message);
        void Analytic(object message, Exception t);
        void AnalyticFormat(string format, params object[] args);

        bool IsAnalyticEnabled { get; }
    }
}
