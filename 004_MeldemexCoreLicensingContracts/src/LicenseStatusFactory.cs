/*
 * Builds immutable LicenseStatus values from saved license data, from a license server's
 * capability response, or from an exception, and derives new statuses from existing ones by
 * adjusting single flags. Create(statusData) validates the stored activation id and checks the
 * offline grace and refresh periods against the clock. Create with a capability response maps each
 * server status to a state and localized message. Valid responses go to ExecEvaluateValidStatus,
 * and offline responses go through ExecEvaluateServerUnavailable, which chooses an unavailable,
 * expired or still-valid result. All time arithmetic goes through ITimeUnitCalculator.AddUnits
 * with amounts and units taken from LicenseStatusData, and every reading of now comes from
 * ICurrentDateTime.
 */
using System;
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Localization;
using Meldemex.Core.Services;

namespace Meldemex.Core.Licensing.Contracts
{
    public class LicenseStatusFactory : ILicenseStatusFactory
    {
        private readonly IActivationIdValidator activationIdValidator;

        private readonly ICurrentDateTime currentDateTime;

        private readonly ILocalizedStrings localizedStrings;

        private readonly ITimeUnitCalculator timeUnitCalculator;

        /// <summary>
        /// Decides, for a feature and a moment, whether that feature counts as active. Validated,
        /// ConcurrentLicenseObtained or Returned in the released path, and the concurrent check
        /// during offline evaluation all ask whether any feature passes it.
        /// </summary>
        private readonly IActiveFeatureEvaluator activeFeatureEvaluator;

        public LicenseStatusFactory(
            IActivationIdValidator activationIdValidator,
            ICurrentDateTime currentDateTime,
            ILocalizedStrings localizedStrings,
            ITimeUnitCalculator timeUnitCalculator,
            IActiveFeatureEvaluator activeFeatureEvaluator)
        {
            this.activationIdValidator = activationIdValidator;
            this.currentDateTime = currentDateTime;
            this.localizedStrings = localizedStrings;
            this.timeUnitCalculator = timeUnitCalculator;
            this.activeFeatureEvaluator = activeFeatureEvaluator;
        }

        /// <summary>
        /// Rebuilds a status from saved data alone, with no server response, using the features
        /// stored in that data.
        /// </summary>
        public LicenseStatus Create(LicenseStatusData statusData)
        {
            return this.ExecGetStatus(statusData, statusData.Features);
        }

        public LicenseStatus Create(
            ParsedActivationId parsedActivationId,
            LicenseStatusData statusData,
            CapabilityResponseStatus capabilityResponseStatus,
            LicenseModel licenseModel)
        {
            LicenseStatus result;
            // Status and Valid share one path: the response's own activation id and features are
            // evaluated, and lastSyncDateTime becomes the current time. Later grace-period and
            // refresh checks measure from that time.
            switch (capabilityResponseStatus.Status)
            {
                case CapabilityStatus.Status:
                case CapabilityStatus.Valid:
                {
                    result = this.ExecEvaluateValidStatus(
                        capabilityResponseStatus.ActivationId,
                        statusData,
                        licenseModel,
                        capabilityResponseStatus.Features,
                        this.currentDateTime.Now(),
                        null,
                        null);
                    break;
                }

                case CapabilityStatus.ConcurrentLicenseReturned:
                {
                    // The saved data, not the licenseModel argument, decides whether a returned
                    // concurrent license throws here.
                    if (!statusData.ConcurrentLicenseModel)
                    {
                        throw new LicenseException(
                            $"Invalid attempt to associate the status {capabilityResponseStatus.Status} with a non-concurrent license model.");
                    }

                    result = this.EvaluateConcurrentLicenseReleasedValidStatus(
                        capabilityResponseStatus.ActivationId,
                        statusData,
                        licenseModel,
                        capabilityResponseStatus.Features);
                    break;
                }

                // Invalid, AlreadyUsed and Expired each map to one state bit plus a fixed
                // localized message. Each keeps the previous sync and notify times and carries the
                // server's own message as the detail.
                case CapabilityStatus.Invalid:
                {
                    result = new LicenseStatus(
                        capabilityResponseStatus.ActivationId,
                        LicenseStatusState.InvalidActivationId,
                        statusData.LastSyncDateTime,
                        statusData.LastNotifyOfflineDateTime,
                        licenseModel,
                        this.localizedStrings["invalid_product_key_message"],
                        capabilityResponseStatus.Message);
                    break;
                }

                case CapabilityStatus.AlreadyUsed:
                {
                    result = new LicenseStatus(
                        capabilityResponseStatus.ActivationId,
                        LicenseStatusState.AlreadyUsed,
                        statusData.LastSyncDateTime,
                        statusData.LastNotifyOfflineDateTime,
                        licenseModel,
                        this.localizedStrings["product_key_already_used_message"],
                        capabilityResponseStatus.Message);
                    break;
                }

                case CapabilityStatus.Expired:
                {
                    result = new LicenseStatus(
                        capabilityResponseStatus.ActivationId,
                        LicenseStatusState.Expired,
                        statusData.LastSyncDateTime,
                        statusData.LastNotifyOfflineDateTime,
                        licenseModel,
                        this.localizedStrings["product_key_expired_message"],
                        capabilityResponseStatus.Message);
                    break;
                }

                // A released license starts over: the activation id is emptied and sync and notify
                // times are cleared. The model is rebuilt from saved data as non-concurrent, while
                // an already accepted license agreement is kept.
                case CapabilityStatus.Released:
                {
                    var stateChanges = LicenseStatusState.Returned;
                    if (statusData.HasAcceptedLicenseAgreement)
                    {
                        stateChanges |= LicenseStatusState.HasAcceptedLicenseAgreement;
                    }

                    var modelForReleased = new LicenseModel(
                        false,
                        statusData.OfflineGracePeriod,
                        statusData.OfflineGracePeriodUnits,
                        statusData.RefreshInterval,
                        statusData.RefreshIntervalUnits,
                        statusData.ShouldNotifyWhenOffline,
                        statusData.OfflineNotificationBeginPeriod,
                        statusData.OfflineNotificationBeginPeriodUnits,
                        statusData.OfflineNotificationInterval,
                        statusData.OfflineNotificationIntervalUnits);
                    result = new LicenseStatus(
                        new ParsedActivationId(null, LicenseEnvironment.Unknown, null, null),
                        stateChanges,
                        null,
                        null,
                        modelForReleased,
                        (string)null,
                        capabilityResponseStatus.Message);
                    break;
                }

                // A failed or unusable server round trip falls back to offline evaluation against
                // the saved data.
                case CapabilityStatus.ServerUnavailable:
                case CapabilityStatus.CorruptResponse:
                case CapabilityStatus.RetryRequest:
                {
                    result = this.ExecEvaluateServerUnavailable(
                        capabilityResponseStatus.ActivationId,
                        statusData,
                        licenseModel,
                        capabilityResponseStatus);
                    break;
                }

                // Device and organization mismatches both surface as ProblemWithDevice with the
                // same message.
                case CapabilityStatus.InvalidDeviceId:
                case CapabilityStatus.WrongOrganization:
                {
                    result = new LicenseStatus(
                        capabilityResponseStatus.ActivationId,
                        LicenseStatusState.ProblemWithDevice,
                        statusData.LastSyncDateTime,
                        statusData.LastNotifyOfflineDateTime,
                        licenseModel,
                        this.localizedStrings["license_problem_with_device"],
                        capabilityResponseStatus.Message);
                    break;
                }

                // Failures to give a license back are reported as UnknownError but with their own
                // message, distinct from the generic server error below.
                case CapabilityStatus.UnableToRelease:
                case CapabilityStatus.UnableToReturnConcurrentLicense:
                {
                    result = new LicenseStatus(
                        capabilityResponseStatus.ActivationId,
                        LicenseStatusState.UnknownError,
                        statusData.LastSyncDateTime,
                        statusData.LastNotifyOfflineDateTime,
                        licenseModel,
                        this.localizedStrings["unable_to_return_license"],
                        capabilityResponseStatus.Message);
                    break;
                }

                case CapabilityStatus.UnknownError:
                {
                    result = new LicenseStatus(
                        capabilityResponseStatus.ActivationId,
                        LicenseStatusState.UnknownError,
                        statusData.LastSyncDateTime,
                        statusData.LastNotifyOfflineDateTime,
                        licenseModel,
                        this.localizedStrings["license_server_unknown_error_message"],
                        capabilityResponseStatus.Message);
                    break;
                }

                // Any CapabilityStatus not listed above throws, so a new server status must be
                // added here before it can be handled.
                default:
                {
                    throw new NotSupportedException(
                        $"The status {capabilityResponseStatus.Status} is not supported");
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps a thrown exception in a status. Its full ToString text, including the stack trace,
        /// is inserted literally into the localized message.
        /// </summary>
        public virtual LicenseStatus CreateExceptionStatus(Exception exception, string message)
        {
            return new LicenseStatus(
                exception,
                message,
                this.localizedStrings.GetWithArgsAsLiterals(
                    "license_server_exception_while_executing_xxx",
                    exception.ToString()));
        }

        /// <summary>
        /// Returns a copy with HasAcceptedLicenseAgreement added; the OR leaves the bit set if it
        /// was already there. The same model and features are kept, and the message and detail are
        /// dropped.
        /// </summary>
        public virtual LicenseStatus CreateAcceptedLicenseAgreementStatus(LicenseStatus currentStatus)
        {
            if (currentStatus == null)
            {
                throw new ArgumentNullException(nameof(currentStatus));
            }

            return new LicenseStatus(
                currentStatus.ActivationId,
                currentStatus.StatusState | LicenseStatusState.HasAcceptedLicenseAgreement,
                currentStatus.LastSyncDateTime,
                currentStatus.LastNotifyOfflineDateTime,
                currentStatus.LicenseModel,
                currentStatus.Features,
                null,
                null);
        }

        /// <summary>
        /// Copies every field except the messages, which are dropped, and changes only the
        /// NotifyUser bit of the state.
        /// </summary>
        public virtual LicenseStatus CreateAcknowledgedNotificationStatus(LicenseStatus currentStatus)
        {
            if (currentStatus == null)
            {
                throw new ArgumentNullException(nameof(currentStatus));
            }

            return new LicenseStatus(
                currentStatus.ActivationId,
                currentStatus.StatusState ^ LicenseStatusState.NotifyUser,
                currentStatus.LastSyncDateTime,
                currentStatus.LastNotifyOfflineDateTime,
                currentStatus.LicenseModel,
                currentStatus.Features,
                null,
                null);
        }

        /// <summary>
        /// Builds an InvalidActivationId status with no sync or notify times from the validation
        /// result and the given model.
        /// </summary>
        public virtual LicenseStatus CreateInvalidActivationIdState(
            ActivationIdValidationResult validationResult,
            LicenseModel licenseModel)
        {
            if (validationResult == null)
            {
                throw new ArgumentNullException(nameof(validationResult));
            }

            return new LicenseStatus(
                validationResult,
                LicenseStatusState.InvalidActivationId,
                null,
                null,
                licenseModel,
                this.localizedStrings["invalid_product_key_message"],
                null);
        }

        /// <summary>
        /// Evaluates saved data without the server. A valid id that has never synced, or an empty
        /// id, yields state None with a not-activated message. A non-empty invalid id yields
        /// InvalidActivationId, and any other validation status throws.
        /// </summary>
        protected virtual LicenseStatus ExecGetStatus(
            LicenseStatusData statusData,
            LicensedApplicationFeature[] features)
        {
            var validation = this.activationIdValidator.Validate(statusData.ActivationId);
            var licenseModel = new LicenseModel(
                statusData.ConcurrentLicenseModel,
                statusData.OfflineGracePeriod,
                statusData.OfflineGracePeriodUnits,
                statusData.RefreshInterval,
                statusData.RefreshIntervalUnits,
                statusData.ShouldNotifyWhenOffline,
                statusData.OfflineNotificationBeginPeriod,
                statusData.OfflineNotificationBeginPeriodUnits,
                statusData.OfflineNotificationInterval,
                statusData.OfflineNotificationIntervalUnits);

            switch (validation.Status)
            {
                case ActivationIdValidationStatus.Valid:
                {
                    // Without a recorded sync the validated id is set aside: the status carries an
                    // Invalid validation result with the not_activated text and state None.
                    if (statusData.LastSyncDateTime == null)
                    {
                        return new LicenseStatus(
                            ActivationIdValidationResult.Invalid(this.localizedStrings["not_activated"]),
                            LicenseStatusState.None,
                            null,
                            null,
                            licenseModel,
                            this.localizedStrings["not_activated"],
                            null);
                    }

                    var stateChanges = LicenseStatusState.Activated;
                    if (statusData.HasAcceptedLicenseAgreement)
                    {
                        stateChanges |= LicenseStatusState.HasAcceptedLicenseAgreement;
                    }

                    var now = this.currentDateTime.Now();
                    var hasAnyActiveFeatures = features?.Any(
                        x => this.activeFeatureEvaluator.IsActiveFeature(x, now));
                    // Expiry checks run only for non-concurrent models with at least one active
                    // feature. A null feature list makes hasAnyActiveFeatures null, which fails
                    // the == true test, so such a status stays Activated without Validated.
                    if (!statusData.ConcurrentLicenseModel && hasAnyActiveFeatures == true)
                    {
                        var dayDeclaredOffline = this.timeUnitCalculator.AddUnits(
                            statusData.LastSyncDateTime.GetValueOrDefault(),
                            statusData.OfflineGracePeriod,
                            statusData.OfflineGracePeriodUnits);
                        var refreshIntervalExceeded = this.timeUnitCalculator.AddUnits(
                            statusData.LastSyncDateTime.GetValueOrDefault(),
                            statusData.RefreshInterval,
                            statusData.RefreshIntervalUnits);

                        // A zero period counts as already expired. For example, a last sync ten
                        // days ago with a seven-day grace period gives an offline date three days
                        // ago, which is <= now, so OfflineGracePeriodExpired is set. A thirty-day
                        // refresh interval ends twenty days from now, so RefreshIntervalExpired is
                        // not set.
                        if (statusData.OfflineGracePeriod == 0 || dayDeclaredOffline <= now)
                        {
                            stateChanges |= LicenseStatusState.OfflineGracePeriodExpired;
                        }

                        if (statusData.RefreshInterval == 0 || refreshIntervalExceeded <= now)
                        {
                            stateChanges |= LicenseStatusState.RefreshIntervalExpired;
                        }

                        // Validated is granted only when neither period has run out, so either
                        // expiry leaves the status Activated but not Validated.
                        if (!stateChanges.HasFlag(LicenseStatusState.OfflineGracePeriodExpired)
                            && !stateChanges.HasFlag(LicenseStatusState.RefreshIntervalExpired))
                        {
                            stateChanges |= LicenseStatusState.Validated;
                        }
                    }

                    // The model returned here takes its first argument from the validator's
                    // ServerInstanceInjectionDetected flag; the other fields repeat statusData.
                    var isInjected = validation.ServerInstanceInjectionDetected;
                    var updatedLicenseModel = new LicenseModel(
                        isInjected,
                        statusData.OfflineGracePeriod,
                        statusData.OfflineGracePeriodUnits,
                        statusData.RefreshInterval,
                        statusData.RefreshIntervalUnits,
                        statusData.ShouldNotifyWhenOffline,
                        statusData.OfflineNotificationBeginPeriod,
                        statusData.OfflineNotificationBeginPeriodUnits,
                        statusData.OfflineNotificationInterval,
                        statusData.OfflineNotificationIntervalUnits);
                    return new LicenseStatus(
                        validation,
                        stateChanges,
                        statusData.LastSyncDateTime,
                        statusData.LastNotifyOfflineDateTime,
                        updatedLicenseModel,
                        features,
                        null,
                        null);
                }

                case ActivationIdValidationStatus.Invalid:
                {
                    // A null or empty id is reported as not activated rather than as an invalid
                    // key.
                    if (string.IsNullOrEmpty(statusData.ActivationId))
                    {
                        return new LicenseStatus(
                            ActivationIdValidationResult.Invalid(this.localizedStrings["not_activated"]),
                            LicenseStatusState.None,
                            null,
                            null,
                            licenseModel,
                            this.localizedStrings["not_activated"],
                            null);
                    }

                    return this.CreateInvalidActivationIdState(validation, licenseModel);
                }

                default:
                {
                    throw new NotSupportedException(
                        $"The status {validation.Status} is not yet supported.");
                }
            }
        }

        /// <summary>
        /// Combines the flags for a server-confirmed license. Features must not be null, since Any
        /// and Length are called on them. For example, a non-concurrent model whose features are
        /// all inactive gets Activated only, then InvalidProductConfiguration with the
        /// invalid-configuration message. Because that message is non-empty, it also gets
        /// NotifyUser, with lastNotify set to now.
        /// </summary>
        protected virtual LicenseStatus ExecEvaluateValidStatus(
            ParsedActivationId activationId,
            LicenseStatusData statusData,
            LicenseModel licenseModel,
            LicensedApplicationFeature[] features,
            DateTime? lastSyncDateTime,
            string message,
            string detailMessage)
        {
            var stateChanges = LicenseStatusState.Activated;
            var now = this.currentDateTime.Now();
            if (features.Any(x => this.activeFeatureEvaluator.IsActiveFeature(x, now)))
            {
                stateChanges |= LicenseStatusState.Validated;
            }

            if (statusData.HasAcceptedLicenseAgreement)
            {
                stateChanges |= LicenseStatusState.HasAcceptedLicenseAgreement;
            }

            // Concurrent models are always Validated. An empty feature list sets
            // ConcurrentLicenseUnavailable, while any feature at all, active or not, sets
            // ConcurrentLicenseObtained.
            if (licenseModel.ConcurrentLicenseModel)
            {
                stateChanges |= LicenseStatusState.Validated;
                stateChanges |= features.Length == 0
                                    ? LicenseStatusState.ConcurrentLicenseUnavailable
                                    : LicenseStatusState.ConcurrentLicenseObtained;
                if (stateChanges.HasFlag(LicenseStatusState.ConcurrentLicenseUnavailable))
                {
                    // A message passed in by the caller, such as an offline warning, takes
                    // precedence over the built-in texts here and below.
                    message = message ?? this.localizedStrings["concurrent_license_unavailable_message"];
                }
            }

            if (!stateChanges.HasFlag(LicenseStatusState.Validated))
            {
                message = message ?? this.localizedStrings["invalid_product_configuration_message"];
                stateChanges |= LicenseStatusState.InvalidProductConfiguration;
            }

            var lastNotify = statusData.LastNotifyOfflineDateTime;
            // Any message, supplied or generated, sets NotifyUser and records now as the last
            // notification time; without one, the saved notify time is carried over.
            if (!string.IsNullOrEmpty(message))
            {
                lastNotify = this.currentDateTime.Now();
                stateChanges |= LicenseStatusState.NotifyUser;
            }

            return new LicenseStatus(
                activationId,
                stateChanges,
                lastSyncDateTime,
                lastNotify,
                licenseModel,
                features,
                message,
                detailMessage);
        }

        /// <summary>
        /// Handles a concurrent license given back to the server. The result is always Activated
        /// and Validated, marked Obtained if any feature is still active and Returned otherwise.
        /// The sync time is set to now and the notify time is cleared.
        /// </summary>
        protected virtual LicenseStatus EvaluateConcurrentLicenseReleasedValidStatus(
            ParsedActivationId activationId,
            LicenseStatusData statusData,
            LicenseModel licenseModel,
            LicensedApplicationFeature[] features)
        {
            var stateChanges = LicenseStatusState.Activated | LicenseStatusState.Validated;

            if (statusData.HasAcceptedLicenseAgreement)
            {
                stateChanges |= LicenseStatusState.HasAcceptedLicenseAgreement;
            }

            var now = this.currentDateTime.Now();
            if (features.Any(x => this.activeFeatureEvaluator.IsActiveFeature(x, now)))
            {
                stateChanges |= LicenseStatusState.ConcurrentLicenseObtained;
            }
            else
            {
                stateChanges |= LicenseStatusState.ConcurrentLicenseReturned;
            }

            return new LicenseStatus(
                activationId,
                stateChanges,
                this.currentDateTime.Now(),
                null,
                licenseModel,
                features,
                null,
                null);
        }

        protected virtual LicenseStatus ExecEvaluateServerUnavailable(
            ParsedActivationId activationId,
            LicenseStatusData statusData,
            LicenseModel licenseModel,
            CapabilityResponseStatus capabilityResponseStatus)
        {
            // Chooses one of three outcomes for an unreachable or unusable server: fail outright,
            // report the grace period as spent, or continue as valid with an optional warning.
            var now = this.currentDateTime.Now();
            // No saved id or no saved sync counts as first use. First use, or a concurrent model
            // with no active saved features, returns ServerUnavailable with the notify time set to
            // now. statusData.Features is read here only when the model is concurrent.
            var isInitialUse = string.IsNullOrEmpty(statusData.ActivationId)
                               || !statusData.LastSyncDateTime.HasValue;
            var hasActiveConcurrentLicense = licenseModel.ConcurrentLicenseModel
                                             && statusData.Features.Any(
                                                 x => this.activeFeatureEvaluator.IsActiveFeature(x, now));
            var initialUseAndUnavailable = isInitialUse
                                           || (licenseModel.ConcurrentLicenseModel
                                               && !hasActiveConcurrentLicense);
            if (initialUseAndUnavailable)
            {
                return new LicenseStatus(
                    activationId,
                    LicenseStatusState.ServerUnavailable,
                    statusData.LastSyncDateTime,
                    this.currentDateTime.Now(),
                    licenseModel,
                    this.localizedStrings["license_server_unavailable_message"],
                    capabilityResponseStatus.Message);
            }

            // discovery of period of offline usage
            if (this.ExecExceedsOfflineGracePeriod(licenseModel, statusData, out var daysLeft))
            {
                // The units value is printed in lower case with one trailing s removed, so a value
                // printing as Days becomes day in the message.
                var unit = licenseModel.OfflineGracePeriodUnits.ToString().ToLowerInvariant();
                unit = unit.EndsWith("s") ? unit.Substring(0, unit.Length - 1) : unit;
                var message = this.localizedStrings.GetWithArgsAsLiterals(
                    "offline_grace_period_expired_message",
                    new object[] { licenseModel.OfflineGracePeriod, unit });
                return new LicenseStatus(
                    activationId,
                    LicenseStatusState.OfflineGracePeriodExpired,
                    statusData.LastSyncDateTime,
                    this.currentDateTime.Now(),
                    licenseModel,
                    message,
                    capabilityResponseStatus.Message);
            }

            // Both stay null unless a warning is due. In that case ExecEvaluateValidStatus
            // receives the warning as its message and marks the status NotifyUser.
            string notifyOfLapseMessage = null;
            string details = null;

            var withInNotifyOfflinePeriodPeriod = this.ExecWithinNotifyOfflinePeriodPeriod(
                licenseModel,
                statusData);

            var exceedsOfflineNotificationInterval = this.ExecExceedsOfflineNotificationInterval(
                licenseModel,
                statusData);

            if (withInNotifyOfflinePeriodPeriod)
            {
                // Inside the notification window, a warning is due when the reminder interval has
                // passed or exactly one day is left. For example, daysLeft 3 with the last
                // reminder two days ago and a one-day interval warns with 3 and the lowercase days
                // text. daysLeft 1, and also 0, picks day.
                if (exceedsOfflineNotificationInterval || daysLeft == 1)
                {
                    notifyOfLapseMessage =
                        this.localizedStrings.GetWithArgsAsLiterals(
                            "offline_grace_period_warning",
                            daysLeft,
                            daysLeft > 1
                                ? this.localizedStrings["days"].ToLower()
                                : this.localizedStrings["day"].ToLower());
                    details = capabilityResponseStatus.Message;
                }
            }

            // Still within the grace period, so the saved features and sync time are evaluated as
            // a normal valid response.
            return this.ExecEvaluateValidStatus(
                activationId,
                statusData,
                licenseModel,
                statusData.Features,
                statusData.LastSyncDateTime,
                notifyOfLapseMessage,
                details);
        }

        /// <summary>
        /// Grace ends at last sync plus the offline grace period, and it counts as exceeded only
        /// once that moment is strictly before now. A missing sync time uses DateTime's default
        /// value.
        /// </summary>
        protected virtual bool ExecExceedsOfflineGracePeriod(
            LicenseModel licenseModel,
            LicenseStatusData savedState,
            out int daysLeft)
        {
            var dayDeclaredOffline = this.timeUnitCalculator.AddUnits(
                savedState.LastSyncDateTime.GetValueOrDefault(),
                savedState.OfflineGracePeriod,
                savedState.OfflineGracePeriodUnits);
            var offlineGracePeriodExceeded = dayDeclaredOffline < this.currentDateTime.Now();

            var timeLeft = dayDeclaredOffline - this.currentDateTime.Now();
            // Partial days round up only by whole hours: 2 days 5 hours left gives 3, 40 minutes
            // left gives 0, and any negative span is clamped to 0.
            daysLeft = timeLeft.Days + (timeLeft.Hours > 0 ? 1 : 0);
            daysLeft = daysLeft < 0 ? 0 : daysLeft;

            return offlineGracePeriodExceeded;
        }

        /// <summary>
        /// Without a saved notification time this is true. Otherwise it is true once last sync plus
        /// the notification begin period lies before now, for example a last sync six days ago with
        /// a five-day begin period.
        /// </summary>
        protected virtual bool ExecWithinNotifyOfflinePeriodPeriod(LicenseModel licenseModel, LicenseStatusData savedState)
        {
            if (!savedState.LastNotifyOfflineDateTime.HasValue)
            {
                return true;
            }

            return this.timeUnitCalculator.AddUnits(
                       savedState.LastSyncDateTime.GetValueOrDefault(),
                       savedState.OfflineNotificationBeginPeriod,
                       savedState.OfflineNotificationBeginPeriodUnits) < this.currentDateTime.Now();
        }

        /// <summary>
        /// Without a saved notification time this is true. Otherwise it is true once the last
        /// notification plus the notification interval lies before now, for example a last reminder
        /// 25 hours ago with a one-day interval.
        /// </summary>
        protected virtual bool ExecExceedsOfflineNotificationInterval(
            LicenseModel licenseModel,
            LicenseStatusData savedState)
        {
            if (!savedState.LastNotifyOfflineDateTime.HasValue)
            {
                return true;
            }

            return this.timeUnitCalculator.AddUnits(
                       savedState.LastNotifyOfflineDateTime.GetValueOrDefault(),
                       savedState.OfflineNotificationInterval,
                       savedState.OfflineNotificationIntervalUnits) < this.currentDateTime.Now();
        }
    }
}
