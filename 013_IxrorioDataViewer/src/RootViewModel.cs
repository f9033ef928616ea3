/*
 * Root conductor of the main window that chooses between the license screen and the shell
 * according to license state. On initialization an invalid license activates the license screen.
 * After that, license events from the event aggregator decide which item is active, each building
 * a fresh view model from its factory. A shell that has been created is kept in _shellViewModel so
 * that closing the view can run its exit command. When the view loads, the auto-updater starts
 * only for a licensed feature, and IsBusy blocks closing.
 */
using Meldemex.Core.Eventing;
using Meldemex.Core.Extensions;
using Meldemex.Core.Container;
using Meldemex.Core.Licensing;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Licensing.Ui;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.MVVM;
using DevExpress.Xpf.Core;
using Ixrorio.DataViewer.License;
using Ixrorio.DataViewer.Screens;
using Ixrorio.DataViewer.Screens.Shell;
using System;
using System.ComponentModel;
using System.Windows;
using Ixrorio.DataViewer.AutoUpdate;

namespace Ixrorio.DataViewer
{
	public class RootViewModel : AutoConductor<object>, IDoAsyncTasks
	{
		private readonly IFactory<IShellViewModel> _shellViewModelFactory;
		private readonly IFactory<LicenseViewModel> _licenseViewModelFactory;
		private readonly IFactory<ILicenseManager> _licenseManagerFactory;
		private readonly IAutoUpdater _autoUpdater;
		private IShellViewModel _shellViewModel;
		private readonly AiEventSubscription<LicenseActivated> _licenseActivatedEventSubscription;
		private readonly AiEventSubscription<LicenseValidated> _licenseValidatedEventSubscription;
		private readonly AiEventSubscription<ReleaseLicenseCommand> _releaseLicenseEventSubscription;
		private readonly AiEventSubscription<AcknowledgeLicenseNotificationCommand> _acknowledgeEventSubscription;

		public RootViewModel(IFactory<IShellViewModel> shellViewModelFactory,
			IFactory<LicenseViewModel> licenseViewModelFactory,
			IFactory<ILicenseManager> licenseManagerFactory,
			IAiEventAggregator eventAggregator,
			ILocalizedStrings localizedStrings,
			IAutoUpdater autoUpdater,
			IAsyncTaskProcessor asyncTaskProcessor)
		{
			_shellViewModelFactory = shellViewModelFactory;
			_licenseViewModelFactory = licenseViewModelFactory;
			_licenseManagerFactory = licenseManagerFactory;
			_autoUpdater = autoUpdater;
			AsyncTaskProcessor = asyncTaskProcessor;
			LocalizedStrings = localizedStrings;

			_licenseActivatedEventSubscription = eventAggregator.Subscribe<LicenseActivated>(Handle);
			_licenseValidatedEventSubscription = eventAggregator.Subscribe<LicenseValidated>(Handle);
			_releaseLicenseEventSubscription = eventAggregator.Subscribe<ReleaseLicenseCommand>(Handle);
			_acknowledgeEventSubscription = eventAggregator.Subscribe<AcknowledgeLicenseNotificationCommand>(AcknowledgeLicenseNotification);

			// Change notification is suppressed so that setting the initial title raises no
			// PropertyChanged.
			using (SuppressNotifyPropertyChanged())
				DisplayName = "Northwind Systems";
		}

		/// <summary>
		/// get AsyncTaskProcessor
		/// </summary>
		public IAsyncTaskProcessor AsyncTaskProcessor { get; }

		/// <summary>
		/// get LocalizedStrings
		/// </summary>
		public ILocalizedStrings LocalizedStrings { get; }

		protected override void OnInitialize()
		{
			base.OnInitialize();

			ILicenseManager manager = _licenseManagerFactory.Create();
			LicenseStatus licenseStatus;
			// A valid license activates nothing here; the shell appears only when one of the
			// license event handlers below runs.
			if (!manager.TryValidateLicense(out licenseStatus))
			{
				LicenseViewModel viewModel = _licenseViewModelFactory.Create();
				ActivateItem(viewModel);
			}
		}

		public void OnViewClosed()
		{
			// The shell is null until a license event creates one, so closing before that calls
			// nothing.
			_shellViewModel?.ExitCommand();
		}

		public override void CanClose(Action<bool> callback)
		{
			// Closing is refused while IsBusy is true.
			callback(!IsBusy);
		}

		protected override void OnViewLoaded(object view)
		{
			base.OnViewLoaded(view);
			if (DXSplashScreen.IsActive)
				DXSplashScreen.Close();
			((RootView)view).Activate();

			// The auto-updater runs only when the license covers the SVA_TSANDM feature; it
			// receives this view model, which carries the busy and async task properties.
			if (_licenseManagerFactory.Create().GetLicenseStatusEvaluator().IsLicensedForFeature(DataViewerApplicationFeature.SVA_TSANDM))
			{
				_autoUpdater.CheckAndUpdate(this);
			} 
		}

		public void OnItemDropped(DragEventArgs args)
		{
			// Only an IDataViewerScreen receives drops; for any other active item the event is
			// left unhandled.
			var activeViewModel = ActiveItem as IDataViewerScreen;
			if (activeViewModel == null)
				return;

			activeViewModel.OnItemDropped(args);
			args.Handled = true;
		}
		public override string ToString()
		{
			return DisplayName;
		}

		public virtual bool IsBusy { get; set; }

		public virtual string BusyContent { get; set; }

		public AsyncTaskStatus AsyncTaskStatus { get; set; }

		private void Handle(LicenseActivated obj)
		{
			_shellViewModel = _shellViewModelFactory.Create();
			ActivateItem(_shellViewModel);
		}

		private void Handle(LicenseValidated obj)
		{
			ILicenseManager manager = _licenseManagerFactory.Create();
			// A license that needs a notification shows the license screen instead; the shell
			// comes once AcknowledgeLicenseNotification runs.
			if (manager.GetLicenseStatusEvaluator().ShouldNotify())
			{
				LicenseViewModel viewModel = _licenseViewModelFactory.Create();
				ActivateItem(viewModel);
			}
			else
			{
				_shellViewModel = _shellViewModelFactory.Create();
				ActivateItem(_shellViewModel);
			}
		}

		private void Handle(ReleaseLicenseCommand message)
		{
			LicenseStatus licenseStatus;
			// The license screen is activated whatever TryReturnLicense reports.
			_licenseManagerFactory.Create().TryReturnLicense(out licenseStatus);
			LicenseViewModel viewModel = _licenseViewModelFactory.Create();
			ActivateItem(viewModel);
		}

		private void AcknowledgeLicenseNotification(AcknowledgeLicenseNotificationCommand command)
		{
			_shellViewModel = _shellViewModelFactory.Create();
			ActivateItem(_shellViewModel);
		}
	}
}
