/*
 * Wraps the WPF application dispatcher behind an interface so work can be queued onto the UI
 * thread without touching Application.Current directly.
 */
namespace Meldemex.Ui.Core.App
{
    using System;
    using System.Windows;
    using System.Windows.Threading;

    public interface IDispatcher
    {
        void BeginInvoke(DispatcherPriority priority, Action method);
    }

    public class DispatcherProxy : IDispatcher
    {
        /// <summary>
        /// Looked up on every call rather than cached, so it follows whichever application is
        /// current; it throws InvalidOperationException outside a running WPF application.
        /// </summary>
        private Dispatcher ApplicationDispatcher
        {
            get
            {
                if (Application.Current == null)
                {
                    throw new InvalidOperationException("You must call this method from within a running WPF application!");
                }

                if (Application.Current.Dispatcher == null)
                {
                    throw new InvalidOperationException("You must call this method from within a running WPF application with an active dispatcher!");
                }

                return Application.Current.Dispatcher;
            }
        }

        /// <summary>
        /// Queues the method and returns at once; the method runs later on the dispatcher's thread
        /// at the given priority.
        /// </summary>
        public void BeginInvoke(DispatcherPriority priority, Action method)
        {
            this.ApplicationDispatcher.BeginInvoke(priority, method);
        }
    }
}
