/*
 * Starts the WPF application through Caliburn.Micro. Before the runtime starts, it sets
 * conventions, the Caliburn logger and the DevExpress theme. Configure builds a container from the
 * scanned assemblies, freezes it and makes a child container. Resource loading, the application
 * event manager and the auto updater all go through that child. Caliburn then resolves every
 * service through GetInstance and GetAllInstances, which read _container, so it must be set by
 * Configure first. On startup the root view for RootViewModel is shown.
 */
namespace Ixrorio.DataViewer.BootStrapping
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Windows;
	using Meldemex.Core;
	using Meldemex.Core.Bootstrap;
	using Meldemex.Core.Container;
	using Meldemex.Core.Container.Scanning;
	using Meldemex.Ui.Core.Bootstrap;
	using Meldemex.Ui.Core.Bootstrap.Resources;
	using Meldemex.Ui.Core.ExceptionReporting.Services;
	using AutoUpdate;
	using Caliburn.Micro;
	using DevExpress.Xpf.Core;

	public class DataViewerBootstrapper : BootstrapperBase
	{
		private IContainer _container;

		public DataViewerBootstrapper()
			: base(true)
		{
			// Caliburn's Initialize runs StartRuntime, which in turn calls Configure, so the
			// container exists before any startup event fires.
			Initialize();
		}

		protected override void StartRuntime()
		{
			CaliburnConventions.Config();
			LogManager.GetLog = type => new CaliburnLogger(type);
			ApplicationThemeHelper.ApplicationThemeName = "Office2016White;Touch";

			base.StartRuntime();
		}

		protected override void OnStartup(object sender, StartupEventArgs e)
		{
			DisplayRootViewFor<RootViewModel>();
			base.OnStartup(sender, e);
		}

		protected override void Configure()
		{
			base.Configure();

			var containerConfigurator = new AiCoreBootstrapper();

			var freezableContainer = containerConfigurator.Initialize(SelectAssemblies(),
				c => {},
				s => s.LookForModules());

			// All later lookups, including Caliburn's, go through this child container rather than
			// the frozen parent.
			_container = freezableContainer.FreezeInstance()
				.CreateChildContainer();

			// Compiled resources from the same assemblies are loaded, except the names returned by
			// ResourceExclusions.
			_container.Get<IAssemblyResourceDictionaryLoader>()
				.LoadResourcesFrom(SelectAssemblies(),
					ResourceExclusions());

			_container.Get<IApplicationEventManager>()
				.Initialize(_container.Get<IFactory<IExceptionManager>>());

			_container.Get<IAutoUpdater>()
				.HandleUpdateEvents();
		}

		private string[] ResourceExclusions()
		{
			return new[]
			       {
				       "VIEW.BAML",
				       "APP.BAML",
				       "AIUICORESTATICRESOURCES.BAML"
			       };
		}

		protected override IEnumerable<Assembly> SelectAssemblies()
		{
			return DataViewerAssemblies.Assemblies;
		}
		#region Container implementation for Caliburn.Micro

		protected override object GetInstance(Type serviceType, string key)
		{
			if (!string.IsNullOrEmpty(key))
			{
				// A non-empty key resolves by key and type together; otherwise only the type is
				// used.
				return _container.Get(new RegistryKey(key, serviceType));
			}

			return _container.Get(serviceType);
		}

		protected override IEnumerable<object> GetAllInstances(Type serviceType)
		{
			return (object[])_container.GetAll(serviceType);
		}

		#endregion
	}
}
