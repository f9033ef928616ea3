// Stand-in for Caliburn.Micro: the served Caliburn.Micro.Core 5 has only the async API and no WPF
// part, and the code calls the synchronous API. Only the members the code calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace Caliburn.Micro
{
    /// <summary>
    /// Starts the framework: Initialize runs StartRuntime (UI thread, view assemblies, Configure,
    /// container hooks) and, when told to use the application, calls OnStartup on its Startup.
    /// </summary>
    public class BootstrapperBase
    {
        private readonly bool useApplication;
        private bool isInitialized;

        protected BootstrapperBase(bool useApplication = true)
        {
            this.useApplication = useApplication;
        }

        protected void Initialize()
        {
            if (isInitialized)
                return;
            isInitialized = true;

            StartRuntime();

            if (useApplication && Application.Current != null)
                Application.Current.Startup += OnStartup;
        }

        protected virtual void StartRuntime()
        {
            Execute.InitializeWithDispatcher();

            foreach (var assembly in SelectAssemblies())
            {
                if (!AssemblySource.Instance.Contains(assembly))
                    AssemblySource.Instance.Add(assembly);
            }

            Configure();
            IoC.GetAllInstances = GetAllInstances;
        }

        protected virtual void Configure()
        {
        }

        protected virtual IEnumerable<Assembly> SelectAssemblies()
        {
            return new[] { GetType().Assembly };
        }

        protected virtual object GetInstance(Type serviceType, string key)
        {
            return Activator.CreateInstance(serviceType == typeof(IWindowManager) ? typeof(WindowManager) : serviceType);
        }

        protected virtual IEnumerable<object> GetAllInstances(Type serviceType)
        {
            return Enumerable.Empty<object>();
        }

        protected virtual void OnStartup(object sender, StartupEventArgs e)
        {
        }

        /// <summary>Shows the view model, taken from the container, as the main window.</summary>
        protected void DisplayRootViewFor<TViewModel>()
        {
            var windowManager = (IWindowManager)GetInstance(typeof(IWindowManager), null);
            windowManager.ShowWindow(GetInstance(typeof(TViewModel), null));
        }
    }
}
