// Stand-in for Caliburn.Micro: the served Caliburn.Micro.Core 5 has only the async API and no WPF
// part, and the code calls the synchronous API. Only the members the code calls, written from its callers.
using System;
using System.Reflection;
using System.Windows.Threading;

namespace Caliburn.Micro
{
    public static class Execute
    {
        // Typed by a WPF-free interface, so the WPF-free members load without WPF.
        private static IUiThread uiThread;

        /// <summary>
        /// Captures the current thread's dispatcher as the UI thread; called by the bootstrapper.
        /// Until then actions run on the calling thread.
        /// </summary>
        internal static void InitializeWithDispatcher()
        {
            uiThread = new DispatcherUiThread();
        }

        /// <summary>
        /// Runs the action on the UI thread and waits for it; on the UI thread it runs at once.
        /// An exception thrown there is rethrown here, wrapped.
        /// </summary>
        public static void OnUIThread(System.Action action)
        {
            var ui = uiThread;
            if (ui == null || ui.CheckAccess())
            {
                action();
                return;
            }

            ui.Invoke(action);
        }

        private interface IUiThread
        {
            bool CheckAccess();
            void Invoke(System.Action action);
        }

        private sealed class DispatcherUiThread : IUiThread
        {
            private readonly Dispatcher dispatcher = Dispatcher.CurrentDispatcher;

            public bool CheckAccess() => dispatcher.CheckAccess();

            public void Invoke(System.Action action)
            {
                Exception error = null;
                dispatcher.Invoke(() =>
                {
                    try { action(); }
                    catch (Exception ex) { error = ex; }
                });
                if (error != null)
                    throw new TargetInvocationException("An error occurred while running an action on the UI thread.", error);
            }
        }
    }

    public interface ILog
    {
        void Info(string format, params object[] args);
        void Warn(string format, params object[] args);
        void Error(Exception exception);
    }

    public static class LogManager
    {
        private static readonly ILog NullLog = new NullLogger();

        /// <summary>
        /// Gives the log for a type; replace it to send this library's messages to a logger.
        /// </summary>
        public static Func<Type, ILog> GetLog = type => NullLog;

        private sealed class NullLogger : ILog
        {
            public void Info(string format, params object[] args) { }
            public void Warn(string format, params object[] args) { }
            public void Error(Exception exception) { }
        }
    }
}
