/*
 * Routes unhandled exceptions from the WPF dispatcher and from the current AppDomain to an
 * exception manager that is only created when the first exception is reported. Initialize must run
 * first, while Application.Current is available, because it subscribes both handlers and sets up
 * the lazy manager.
 */
using Meldemex.Core.Container;

using System;
using System.Windows;
using System.Windows.Threading;

namespace Meldemex.Ui.Core.ExceptionReporting.Services
{
	/// <summary>
	/// Application event manager used to register for events on Application object.
	/// </summary>
	public class ApplicationEventManager : IApplicationEventManager
	{
		private Lazy<IExceptionManager> _exceptionManager;

		public void Initialize(IFactory<IExceptionManager> exceptionManagerFactory)
		{
			// Lazy defers the factory's Create call until a report actually happens, so no manager
			// is built in a run without errors.
			_exceptionManager = new Lazy<IExceptionManager>(exceptionManagerFactory.Create);
			Application.Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
		}

        /// <summary>
        /// Before Initialize the field is null, and the report is skipped.
        /// </summary>
        public void ReportException(Exception exception)
        {            
            if (_exceptionManager != null)
            {
                _exceptionManager.Value.ReportException(exception);
            }
        }

        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {            
            // ExceptionObject is typed as object. If it is not an Exception, the as-cast passes
            // null to the manager.
            _exceptionManager.Value.ReportException(e.ExceptionObject as Exception);
        }

		void Current_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
		{
			this.ReportException(e.Exception);
			// Marking the exception handled after reporting it stops the dispatcher from ending
			// the application.
			e.Handled = true;
		}

	}
}
