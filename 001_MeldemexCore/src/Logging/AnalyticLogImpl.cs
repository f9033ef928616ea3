/*
 * Extends log4net's LogImpl with an ANALYTIC level. The level is resolved from the repository's
 * level map, with a built-in default, so configuration can redefine it. The Analytic methods log
 * at that level and pass this type as the declaring type, which log4net uses to find the caller.
 */
using log4net.Core;
using log4net.Repository;
using log4net.Util;
using System;
using System.Globalization;

namespace Meldemex.Core.Logging
{
    public class AnalyticLogImpl : LogImpl, IAnalyticLog
    {
        private static readonly Type ThisDeclaringType = typeof(AnalyticLogImpl);
        private static readonly Level s_defaultLevelANALYTIC = new Level(20000, "ANALYTIC");
        private Level _levelAnalytic;

        public AnalyticLogImpl(ILogger logger)
            : base(logger)
        {
        }

        protected override void ReloadLevels(ILoggerRepository repository)
        {
            base.ReloadLevels(repository);

            // The base class calls this whenever levels reload; a level named ANALYTIC in the
            // repository's map replaces the default.
            _levelAnalytic = repository.LevelMap.LookupWithDefault(s_defaultLevelANALYTIC);
        }

        public void Analytic(object message)
        {
            // Unlike AnalyticFormat, these skip the IsAnalyticEnabled check, because log4net's
            // Logger.Log tests the level itself.
            Logger.Log(ThisDeclaringType, _levelAnalytic, message, null);
        }

        public void Analytic(object message, Exception t)
        {
            Logger.Log(ThisDeclaringType, _levelAnalytic, message, t);
        }

        public void AnalyticFormat(string format, params object[] args)
        {
            if (IsAnalyticEnabled)
            {
                // Formatting is deferred through SystemStringFormat with the invariant culture, so
                // the text is built only when something renders it.
                Logger.Log(ThisDeclaringType, _levelAnalytic, new SystemStringFormat(CultureInfo.InvariantCulture, format, args), null);
            }
        }

        public bool IsAnalyticEnabled
        {
            get { return Logger.IsEnabledFor(_levelAnalytic); }
        }
    }
}
