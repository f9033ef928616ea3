/*
 * Drives the license window. It reads the current status from the license manager, maps it through
 * the mapper to a LicenseViewMessageState, and mirrors the result into bindable properties on the
 * UI thread. Activation and validation run as a two-step sequence on the async task processor, and
 * the second step feeds the new status back into ProcessStatus. ProcessStatus closes the window
 * for a valid license. When the agreement is pending, it shows the agreement dialog and then
 * either accepts and re-processes or returns the license and shuts the application down.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Meldemex.Core.Container;
using Meldemex.Core.Eventing;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Localization;
using Meldemex.Core.Reflection;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.ExceptionReporting.Services;
using Meldemex.Ui.Core.MVVM;
using Meldemex.Ui.Core.Text;
using Caliburn.Micro;
using IDispatcher = Meldemex.Ui.Core.App.IDispatcher;

namespace Meldemex.Core.Licensing.Ui
{
    public class LicenseViewModel : AutoScreen, IDoAsyncTasks, IAutoInitializable
    {
        protected readonly ILicenseManager _licenseManager;
        protected readonly ILicenseStatusToLicenseViewMessageStateMapper _mapper;
        protected readonly ILicensingAssemblyInformationProvider _licensingAssemblyInformationProvider;
        protected readonly IExceptionManager _exceptionManager;
        private readonly IAiEventAggregator _eventAggregator;
        private readonly IFactory<IClipboardStringBuilder> _clipboardStringBuilderFactory;
        protected readonly IDispatcher _dispatcher;

        protected readonly IAsyncTaskProcessor _asyncTaskProcessor;
        protected readonly IWindowManager _windowManager;
        protected readonly IMessageBoxManager _messageBoxManager;
        protected readonly IFactory<LicenseAgreementViewModel> _licenseAgreementViewModelFactory;

        public LicenseViewModel
        (IDispatcher dispatcher
            , IAsyncTaskProcessor asyncTaskProcessor
            , IWindowManager windowManager
            , IMessageBoxManager messageBoxManager
            , ILocalizedStrings localizedStrings
            , ILicenseManager licenseManager
            , IFactory<LicenseAgreementViewModel> licenseAgreementViewModelFactory
            , ILicenseStatusToLicenseViewMessageStateMapper mapper
            , ILicensingAssemblyInformationProvider licensingAssemblyInformationProvider
            , IExceptionManager exceptionManager
            , IAiEventAggregator eventAggregator
            , IFactory<IClipboardStringBuilder> clipboardStringBuilderFactory)
        {
            _dispatcher = dispatcher;
            _asyncTaskProcessor = asyncTaskProcessor;
            _windowManager = windowManager;
            _messageBoxManager = messageBoxManager;
            LocalizedStrings = localizedStrings;
            _licenseManager = licenseManager;
            _licenseAgreementViewModelFactory = licenseAgreementViewModelFactory;
            _mapper = mapper;
            _licensingAssemblyInformationProvider = licensingAssemblyInformationProvider;
            _exceptionManager = exceptionManager;
            _eventAggregator = eventAggregator;
            _clipboardStringBuilderFactory = clipboardStringBuilderFactory;

            // Initialize later replaces this title with an empty string.
            DisplayName = "License";
        }

        public ILocalizedStrings LocalizedStrings { get; }

        /// <summary>
        /// IsBusy and AsyncTaskStatus are not set in this class; this object is passed to
        /// DoAsyncSequential as the owner of the tasks.
        /// </summary>
        public virtual bool IsBusy { get; set; }
        public virtual AsyncTaskStatus AsyncTaskStatus { get; set; }

        public virtual LicenseStates LicenseState { get; set; }

        public virtual string ActivationId { get; set; }
        public virtual string StatusDetail { get; set; }
        public virtual string Header { get; set; }
        public virtual string Status { get; set; }
        public virtual string BusyContent { get; set; }
        /// <summary>
        /// Cached by TryInitializeDeviceId; once it is non-null, the host id is not queried again.
        /// </summary>
        public virtual string DeviceId { get; set; }

        /// <summary>
        /// A never-activated license whose activation id is invalid and that has never synced is
        /// cleared first. ActivationId is still read from the status obtained before the clear, and
        /// that same status is what ProcessStatus maps. If the device id cannot be obtained, the
        /// method stops and the error stays on screen instead of the license state.
        /// </summary>
        public virtual void Initialize()
        {
            var status = _licenseManager.GetLicenseStatus();
            var evaluator = _licenseManager.GetLicenseStatusEvaluator();
            if (!evaluator.HasBeenActivated())
            {
                if (!status.LastSyncDateTime.HasValue && evaluator.InvalidActivationId())
                {
                    _licenseManager.ClearLicense();
                }
            }

            ActivationId = status?.ActivationId?.OriginalActivationId;
            DisplayName = string.Empty;
            if (!TryInitializeDeviceId())
            {
                return;
            }

            ProcessStatus(status);
        }

        public virtual void EnterActivationIdCommand()
        {
            // Leading and trailing whitespace is removed before activation, and the trimmed key is
            // written back to the bound property. Unlike CheckCurrentLicenseKeyCommand, this
            // command makes no device-id check.
            ActivationId = ActivationId?.Trim();
            ActivateLicense(ActivationId);
        }

        public virtual void CheckCurrentLicenseKeyCommand()
        {
            if (!TryInitializeDeviceId())
            {
                return;
            }

            ValidateLicense();
        }

        /// <summary>
        /// The activation id is read before the license is returned, so the field keeps showing the
        /// key. The status returned by ReturnLicense is the one that gets mapped and displayed.
        /// </summary>
        public virtual void ReturnCurrentLicense()
        {
            var status = _licenseManager.GetLicenseStatus();
            var newStatus = _licenseManager.ReturnLicense();
            ActivationId = status.ActivationId.OriginalActivationId;
            ProcessStatus(newStatus);
        }

        public virtual void CopyLicenseInfoCommand()
        {
            Clipboard.SetText(_licenseManager.GetHostId());
        }

        public virtual void CloseCommand()
        {
            // Shutdown is queued at idle priority instead of running inline, so this call returns
            // before the application begins to close.
            _dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, () => Application.Current.Shutdown());
        }

        /// <summary>
        /// Builds a support text of company, product, version, date, device id, key and current
        /// status. AppendLineGroup separates the sections, the status header and message share one
        /// group, and the detail comes last.
        /// </summary>
        public virtual void CopyToClipBoardCommand()
        {
            var info = _licensingAssemblyInformationProvider.GetAssemblyInformation();
            var builder = _clipboardStringBuilderFactory.Create();
            builder.AppendLine(LocalizedStrings["company_name"], info.CompanyName);
            builder.AppendLineGroup();
            builder.AppendLine(LocalizedStrings["application_name"], _licensingAssemblyInformationProvider.GetProductName());
            builder.AppendLineGroup();
            builder.AppendLine(LocalizedStrings["application_version"], _licensingAssemblyInformationProvider.GetApplicationVersion());
            builder.AppendLineGroup();
            builder.AppendLine(LocalizedStrings["date"], info.Date);
            builder.AppendLineGroup();
            builder.AppendLine(LocalizedStrings["device_id"], DeviceId);
            builder.AppendLineGroup();
            builder.AppendLine(LocalizedStrings["product_key"], ActivationId);
            builder.AppendLineGroup();
            builder.AppendLine(LocalizedStrings["status"], Header);
            builder.AppendLine(LocalizedStrings["status_message"], Status);
            builder.AppendLineGroup();
            builder.AppendLine(StatusDetail);
            builder.CopyToClipboard();
        }

        public virtual void AcknowledgeCommand()
        {
            _licenseManager.AcknowledgeNotification();
            // Other components learn of the acknowledgement through the event aggregator before
            // this window closes.
            _eventAggregator.Publish(new AcknowledgeLicenseNotificationCommand());
            this.TryClose();
        }

        protected virtual void ValidateLicense()
        {
            // Header switches to the validating message and Status and StatusDetail are cleared
            // before the background work starts.
            UpdateStatus(LocalizedStrings["validating_license"]);
            UpdateLoginState(LicenseStates.Validating);
            // The first task runs the blocking license-manager call, and its LicenseStatus result
            // is handed on to OnValidateAsyncComplete as the second task.
            _asyncTaskProcessor.DoAsyncSequential(this
                , x =>
                {
                    x
                        .Task<LicenseStatus>(null, () => OnValidateLicenseAsync())
                        .Task(null, (Action<LicenseStatus>)OnValidateAsyncComplete, true);
                });
        }

        /// <summary>
        /// Same two-step sequence as ValidateLicense, except that the first step activates the
        /// given key.
        /// </summary>
        protected virtual void ActivateLicense(string activationId)
        {
            UpdateStatus(LocalizedStrings["validating_license"]);
            UpdateLoginState(LicenseStates.Validating);
            _asyncTaskProcessor.DoAsyncSequential(this
                , x =>
                {
                    x
                        .Task<LicenseStatus>(null, () => OnActivateLicenseAsync(activationId))
                        .Task(null, (Action<LicenseStatus>)OnValidateAsyncComplete, true);
                });
        }

        protected virtual LicenseStatus OnValidateLicenseAsync()
        {
            return _licenseManager.ValidateLicense();
        }

        protected virtual LicenseStatus OnActivateLicenseAsync(string activationId)
        {
            return _licenseManager.Activate(activationId);
        }

        protected virtual void OnValidateAsyncComplete(LicenseStatus status)
        {
            ProcessStatus(status);
        }

        /// <summary>
        /// Maps the status once and pushes the state and texts to the UI before acting on them.
        /// Only Valid and AcceptLicenseAgreement trigger further work; every other state simply
        /// stays on screen.
        /// </summary>
        protected virtual void ProcessStatus(LicenseStatus status)
        {
            LicenseViewMessageState state = _mapper.Map(status);
            UpdateLoginState(state.LicenseState);
            UpdateStatus(state);

            switch (state.LicenseState)
            {
                case LicenseStates.Valid:
                    ProcessValidState(state, status);
                    break;

                case LicenseStates.AcceptLicenseAgreement:
                    ProcessAcceptLicenseAgreementState(state, status);
                    break;
            }
        }

        protected virtual void ProcessValidState(LicenseViewMessageState loginViewState, LicenseStatus status)
        {
            this.TryClose();
        }

        /// <summary>
        /// Can run from the async completion step, so the dialog is shown through
        /// Execute.OnUIThread, which returns only after the dialog closes; that is why the flag is
        /// already set when it is read. A true dialog result from AgreeCommand accepts the
        /// agreement and re-processes the new status recursively. Any other result returns the
        /// license and queues application shutdown.
        /// </summary>
        protected virtual void ProcessAcceptLicenseAgreementState(LicenseViewMessageState loginViewState, LicenseStatus status)
        {
            var hasAcceptedLicenseAgreement = false;
            Execute.OnUIThread(() =>
            {
                var result = _windowManager.ShowDialog(_licenseAgreementViewModelFactory.Create());
                // Cancelling or closing the dialog yields false or null, and both count as
                // refusal.
                hasAcceptedLicenseAgreement = result.HasValue && result.Value;
            });

            if (hasAcceptedLicenseAgreement)
            {
                status = _licenseManager.AcceptLicenseAgreement();
                ProcessStatus(status);
                return;
            }
            else
            {
                status = _licenseManager.ReturnLicense();
            }
            _dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, () => Application.Current.Shutdown());
        }

        protected virtual void UpdateLoginState(LicenseStates state)
        {
            // Property updates are marshalled to the UI thread because they are also made from the
            // async task steps.
            Execute.OnUIThread(() => LicenseState = state);
        }

        /// <summary>
        /// Used for in-progress headers. It clears the previous message and detail so they do not
        /// appear under the new header.
        /// </summary>
        protected virtual void UpdateStatus(string header)
        {
            Execute.OnUIThread(() =>
            {
                Header = header;
                Status = null;
                StatusDetail = null;
            });
        }

        protected virtual void UpdateStatus(LicenseViewMessageState state)
        {
            Execute.OnUIThread(() =>
            {
                Header = state.Header;
                Status = state.Message;
                StatusDetail = state.Detail;
            });
        }

        /// <summary>
        /// Returns true when a device id is cached or newly obtained. On failure it shows
        /// UnknownError with the exception text as detail and leaves DeviceId null, so the next
        /// call tries again.
        /// </summary>
        protected virtual bool TryInitializeDeviceId()
        {
            if (DeviceId != null)
            {
                return true;
            }

            if (!_licenseManager.TryGetHostId(out string hostId, out Exception ex))
            {
                UpdateLoginState(LicenseStates.UnknownError);
                var state = new LicenseViewMessageState(LicenseStates.UnknownError
                    , LocalizedStrings["license_server_unknown_error_header"]
                    , LocalizedStrings["licensing_error_while_obtaining_deviceid"]
                    , ex.ToString());

                UpdateStatus(state);
                return false;
            }

            DeviceId = hostId;
            return true;
        }
    }
}
