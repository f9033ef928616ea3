/*
 * Turns licensing commands into a LicenseStatus. Process sends status queries and clears straight
 * to the repository. Activation and every other command go through activation id validation and a
 * LicenseModel built from the saved timing and notification settings, and a valid id leads to a
 * capability request sent by ExecSendRequest. ExecSendRequest holds the retry rules: it can resend
 * once with the force-UUID flag set, saving the updated data only on success, or resend once on a
 * retryable failure. The saved LicenseStatusData is passed by ref so the status factory sees any
 * change made while sending.
 */
using System;
using System.Linq;

namespace Meldemex.Core.Licensing.Contracts
{
    public class LicensingCommandProcessor : ILicensingCommandProcessor
    {
        private readonly ICapabilityRequestProcessor _capabilityRequestProcessor;
        private readonly ILicensingRepository _licensingRepository;
        private readonly ILicenseStatusFactory _licenseStatusFactory;
        private readonly ICapabilityRequestOptionsFactory _capabilityRequestOptionsFactory;
        private readonly ICapabilityResponseStatusFactory _capabilityResponseStatusFactory;
        private readonly IActivationIdValidator _activationIdValidator;
        private readonly IHostIdFactory _hostIdFactory;

        public LicensingCommandProcessor(ICapabilityRequestProcessor capabilityRequestProcessor,
            ILicensingRepository licensingRepository,
            ILicenseStatusFactory licenseStatusFactory,
            ICapabilityRequestOptionsFactory capabilityRequestOptionsFactory,
            ICapabilityResponseStatusFactory capabilityResponseStatusFactory,
            IActivationIdValidator activationIdValidator,
            IHostIdFactory hostIdFactory)
        {
            _capabilityRequestProcessor = capabilityRequestProcessor;
            _licensingRepository = licensingRepository;
            _licenseStatusFactory = licenseStatusFactory;
            _capabilityRequestOptionsFactory = capabilityRequestOptionsFactory;
            _capabilityResponseStatusFactory = capabilityResponseStatusFactory;
            _activationIdValidator = activationIdValidator;
            _hostIdFactory = hostIdFactory;
        }

        /// <summary>
        /// The first matching type wins, and anything that is not one of the three handled types
        /// falls through to ProcessCommand. A null command throws before the repository is touched.
        /// </summary>
        public LicenseStatus Process(ILicenseCommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            if (command is GetStatusLicenseCommand getStatusLicenseCommand)
            {
                return ProcessGetLocalLicenseStatus(getStatusLicenseCommand);
            }

            if (command is ClearStatusLicenseCommand clearStatusLicenseCommand)
            {
                return ProcessClearLicenseStatus(clearStatusLicenseCommand);
            }

            if (command is ActivateLicenseCommand activateCommand)
            {
                return ProcessActivationCommand(activateCommand);
            }

            return ProcessCommand(command);
        }

        /// <summary>
        /// Reads only the locally saved data; no capability request is sent.
        /// </summary>
        protected virtual LicenseStatus ProcessGetLocalLicenseStatus(GetStatusLicenseCommand getStatusLicenseCommand)
        {
            LicenseStatusData savedLicenseStatus = _licensingRepository.GetLicenseStatusData();
            return _licenseStatusFactory.Create(savedLicenseStatus);
        }

        /// <summary>
        /// Clearing first makes the following read reload from storage, because
        /// LicensingRepository.Clear drops its cached data. The returned status therefore reflects
        /// the cleared settings, with timing and notification values kept.
        /// </summary>
        protected virtual LicenseStatus ProcessClearLicenseStatus(ClearStatusLicenseCommand getStatusLicenseCommand)
        {
            _licensingRepository.Clear(); // Clear the saved activation id
            LicenseStatusData savedLicenseStatus = _licensingRepository.GetLicenseStatusData();
            return _licenseStatusFactory.Create(savedLicenseStatus);
        }

        /// <summary>
        /// Validates the id carried by the command, not the saved one. It still takes the grace
        /// period, refresh and offline-notification settings from the saved data, so a new
        /// activation reuses the settings already stored.
        /// </summary>
        protected virtual LicenseStatus ProcessActivationCommand(ActivateLicenseCommand activateCommand)
        {
            ActivationIdValidationResult activationIdValidationResult = _activationIdValidator.Validate(activateCommand.ActivationId);
            LicenseStatusData savedLicenseStatus = _licensingRepository.GetLicenseStatusData();
            LicenseModel licenseModel = new LicenseModel(activationIdValidationResult.ServerInstanceInjectionDetected,
                savedLicenseStatus.OfflineGracePeriod, savedLicenseStatus.OfflineGracePeriodUnits, savedLicenseStatus.RefreshInterval, 
                savedLicenseStatus.RefreshIntervalUnits, savedLicenseStatus.ShouldNotifyWhenOffline, savedLicenseStatus.OfflineNotificationBeginPeriod,
                savedLicenseStatus.OfflineNotificationBeginPeriodUnits, savedLicenseStatus.OfflineNotificationInterval, savedLicenseStatus.OfflineNotificationIntervalUnits);

            // Valid sends a request and builds the status from its response, and Invalid returns
            // an invalid-id status without contacting the server. Any other status value throws
            // NotSupportedException.
            switch (activationIdValidationResult.Status)
            {
                case ActivationIdValidationStatus.Valid:
                    CapabilityResponseStatus status = ExecSendRequest(activateCommand, activationIdValidationResult, licenseModel, ref savedLicenseStatus);
                    return _licenseStatusFactory.Create(activationIdValidationResult, savedLicenseStatus, status, licenseModel);

                case ActivationIdValidationStatus.Invalid:
                    return _licenseStatusFactory.CreateInvalidActivationIdState(activationIdValidationResult, licenseModel);
            }

            throw new NotSupportedException($"The status {activationIdValidationResult.Status} is not yet supported.");
        }

        /// <summary>
        /// Used for every command other than status, clear and activation. It validates the
        /// activation id already saved in the repository, so with nothing saved the outcome depends
        /// on how the validator treats that stored value.
        /// </summary>
        protected virtual LicenseStatus ProcessCommand(ILicenseCommand licenseCommand)
        {
            LicenseStatusData savedStatusData = _licensingRepository.GetLicenseStatusData();
            ActivationIdValidationResult activationIdValidationResult = _activationIdValidator.Validate(savedStatusData.ActivationId);
            LicenseModel licenseModel = new LicenseModel(activationIdValidationResult.ServerInstanceInjectionDetected,
                savedStatusData.OfflineGracePeriod, savedStatusData.OfflineGracePeriodUnits, savedStatusData.RefreshInterval,
                savedStatusData.RefreshIntervalUnits, savedStatusData.ShouldNotifyWhenOffline, savedStatusData.OfflineNotificationBeginPeriod,
                savedStatusData.OfflineNotificationBeginPeriodUnits, savedStatusData.OfflineNotificationInterval, savedStatusData.OfflineNotificationIntervalUnits);
            switch (activationIdValidationResult.Status)
            {
                case ActivationIdValidationStatus.Valid:
                    // savedStatusData is passed by ref, so if ExecSendRequest replaced it on the
                    // force-UUID path, the factory on the next line receives the replaced data.
                    CapabilityResponseStatus status = ExecSendRequest(licenseCommand, activationIdValidationResult, licenseModel, ref savedStatusData);
                    return _licenseStatusFactory.Create(activationIdValidationResult, savedStatusData, status, licenseModel);

                case ActivationIdValidationStatus.Invalid:
                    return _licenseStatusFactory.CreateInvalidActivationIdState(activationIdValidationResult, licenseModel);
            }

            throw new NotSupportedException($"The status {activationIdValidationResult.Status} is not yet supported.");
        }

        /// <summary>
        /// Builds request options, sends the request and converts the final response into a
        /// CapabilityResponseStatus. Only exception responses of type FailedForceUuid or
        /// FailedRetry trigger a resend. Any other response, including other exception types, goes
        /// straight to the status factory.
        /// </summary>
        protected virtual CapabilityResponseStatus ExecSendRequest(ILicenseCommand licenseCommand,
            ParsedActivationId activationId, LicenseModel licenseModel, ref LicenseStatusData savedStatusData)
        {
            IAiCapabilityRequestOptions requestOptions = _capabilityRequestOptionsFactory.Create(licenseCommand, savedStatusData, activationId, licenseModel);

            IAiCapabilityResponse capabilityResponse = _capabilityRequestProcessor.SendCapabilityRequest(requestOptions);

            if (capabilityResponse is IAiExceptionCapabilityResponse exceptionCapabilityResponse)
            {
                switch (exceptionCapabilityResponse.ExceptionCapabilityResponseType)
                {
                    case AiExceptionCapabilityResponseType.FailedForceUuid:

                        // Rebuilds the data with every field copied except the fourth argument,
                        // ForceIncludeUuid in LicensingRepository's constructor order, which is
                        // set to true; Features is copied to a new array. The ref parameter is
                        // reassigned here, so the caller sees this data even if the resend fails.
                        savedStatusData = new LicenseStatusData(savedStatusData.ActivationId, savedStatusData.LastSyncDateTime,
                                                                savedStatusData.HasAcceptedLicenseAgreement, true, savedStatusData.ConcurrentLicenseModel,
                                                                savedStatusData.OfflineGracePeriod, savedStatusData.OfflineGracePeriodUnits, savedStatusData.RefreshInterval,
                                                                savedStatusData.RefreshIntervalUnits, savedStatusData.ShouldNotifyWhenOffline, savedStatusData.OfflineNotificationBeginPeriod,
                                                                savedStatusData.OfflineNotificationBeginPeriodUnits, savedStatusData.OfflineNotificationInterval, savedStatusData.OfflineNotificationIntervalUnits,
                                                                savedStatusData.LastNotifyOfflineDateTime, savedStatusData.Features?.ToArray());
                        requestOptions = _capabilityRequestOptionsFactory.Create(licenseCommand, savedStatusData, activationId, licenseModel);

                        capabilityResponse = _capabilityRequestProcessor.SendCapabilityRequest(requestOptions);

                        // Persists the forced flag only when the resend succeeds. A failed resend
                        // is not retried again, and its response is the one converted to a status.
                        if (capabilityResponse is IAiSuccessCapabilityResponse)
                        {
                            _licensingRepository.SaveLicenseStatusData(savedStatusData);
                        }
                        break;

                    case AiExceptionCapabilityResponseType.FailedRetry: // re-execute the call
                        // With 2 attempts the loop runs retryAttempts - 1 = 1 time, and i = 0
                        // sends once more. If that reply is FailedRetry the loop continues and i =
                        // 1 ends it; anything else breaks. Either way the request has been sent
                        // twice in total.
                        int retryAttempts = 2;
                        for (int i = 0; i < retryAttempts - 1; i++)
                        {
                            // Reuses the original requestOptions unchanged, and the last response
                            // received is the one converted below.
                            capabilityResponse = _capabilityRequestProcessor.SendCapabilityRequest(requestOptions);
                            if (capabilityResponse is IAiExceptionCapabilityResponse ceptionCapabilityResponse &&
                                ceptionCapabilityResponse.ExceptionCapabilityResponseType == AiExceptionCapabilityResponseType.FailedRetry)
                            {
                                continue;
                            }

                            break;
                        }
                        break;
                }
            }

            // Runs on every path, so the caller always gets a status built from the last response
            // received, whether a success or the last failure.
            CapabilityResponseStatus status = _capabilityResponseStatusFactory.Create(licenseCommand, capabilityResponse, activationId);
            return status;
        }
    }
}
