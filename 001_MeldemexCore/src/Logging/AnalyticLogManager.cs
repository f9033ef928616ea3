/*
 * Mirrors log4net's LogManager static API but returns IAnalyticLog. Each overload asks
 * LoggerManager for the underlying ILogger and wraps it through one shared WrapperMap, whose
 * creation handler builds an AnalyticLogImpl. The map hands back the same wrapper for the same
 * logger, so repeated lookups do not create new wrappers. Overloads without an assembly or domain
 * use the calling assembly to choose the repository.
 */
using System;
using System.Reflection;
using log4net.Core;
using log4net.Repository;

namespace Meldemex.Core.Logging
{
    public class AnalyticLogManager
    {
        private static readonly WrapperMap s_wrapperMap = new WrapperMap(WrapperCreationHandler);

        /// <summary>
        /// The constructor is private because the class is used only through its static members.
        /// </summary>
        private AnalyticLogManager()
        {
        }

        public static IAnalyticLog Exists(string name)
        {
            // GetCallingAssembly is read in this public overload, so the repository is chosen by
            // whoever called Exists(name).
            return Exists(Assembly.GetCallingAssembly(), name);
        }

        public static IAnalyticLog Exists(string domain, string name)
        {
            // LoggerManager.Exists yields null for an unknown logger, and the wrapper map returns
            // null for null, so callers get null rather than a wrapper.
            return WrapLogger(LoggerManager.Exists(domain, name));
        }

        public static IAnalyticLog Exists(Assembly assembly, string name)
        {
            return WrapLogger(LoggerManager.Exists(assembly, name));
        }

        public static IAnalyticLog[] GetCurrentLoggers()
        {
            return GetCurrentLoggers(Assembly.GetCallingAssembly());
        }

        public static IAnalyticLog[] GetCurrentLoggers(string domain)
        {
            return WrapLoggers(LoggerManager.GetCurrentLoggers(domain));
        }

        public static IAnalyticLog[] GetCurrentLoggers(Assembly assembly)
        {
            return WrapLoggers(LoggerManager.GetCurrentLoggers(assembly));
        }

        public static IAnalyticLog GetLogger(string name)
        {
            return GetLogger(Assembly.GetCallingAssembly(), name);
        }

        public static IAnalyticLog GetLogger(string domain, string name)
        {
            return WrapLogger(LoggerManager.GetLogger(domain, name));
        }

        public static IAnalyticLog GetLogger(Assembly assembly, string name)
        {
            return WrapLogger(LoggerManager.GetLogger(assembly, name));
        }

        public static IAnalyticLog GetLogger(Type type)
        {
            // The type's full name becomes the logger name, the same name the domain and assembly
            // Type overloads resolve to.
            return GetLogger(Assembly.GetCallingAssembly(), type.FullName);
        }

        public static IAnalyticLog GetLogger(string domain, Type type)
        {
            return WrapLogger(LoggerManager.GetLogger(domain, type));
        }

        public static IAnalyticLog GetLogger(Assembly assembly, Type type)
        {
            return WrapLogger(LoggerManager.GetLogger(assembly, type));
        }

        private static IAnalyticLog WrapLogger(ILogger logger)
        {
            // The cast holds because WrapperCreationHandler only ever builds AnalyticLogImpl
            // instances.
            return (IAnalyticLog) s_wrapperMap.GetWrapper(logger);
        }

        private static IAnalyticLog[] WrapLoggers(ILogger[] loggers)
        {
            // Elements are wrapped one by one, keeping their order; an empty input yields an empty
            // array.
            var wrappedLoggers = new IAnalyticLog[loggers.Length];
            for (var i = 0; i < loggers.Length; i++)
            {
                wrappedLoggers[i] = WrapLogger(loggers[i]);
            }

            return wrappedLoggers;
        }

        /// <summary>
        /// The map calls this only for a logger it has not wrapped yet.
        /// </summary>
        private static ILoggerWrapper WrapperCreationHandler(ILogger logger)
        {
            return new AnalyticLogImpl(logger);
        }
    }
}
