/*
 * Coordinates the licensing lifecycle: activation, validation, agreement acceptance, return,
 * concurrent-license heartbeat and release, notification acknowledgement and clearing. Each
 * operation sends a command through the command processor and caches the returned status. It then
 * rebuilds the evaluator from that status and asks the evaluator which event applies. Where the
 * path calls for it, it saves the status to the repository. The cached status and evaluator are
 * read and replaced only while _syncRoot is held. The chosen event is published after the lock is
 * released. Each Try method turns any exception into an exception status from the status factory
 * and returns false. Each plain method calls its Try form and discards the bool.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    using System;

    using Meldemex.Core.Container;
    using Meldemex.Core.Eventing;
    using Meldemex.Core.Localization;

    public class LicenseManager : ILicenseManager
    {
        /// <summary>
        /// Read and written only by UpdateLicenseRepository, which loads the saved data before
        /// replacing it.
        /// </summary>
        private readonly ILicensingRepository _licensingRepository;
        private readonly ILicenseStatusFactory _licenseStatusFactory;
        /// <summary>
        /// Builds an evaluator bound to one specific status; see BuildLicenseStatusEvaluator.
        /// </summary>
        private readonly IFactory<ILicenseStatusEvaluator> _statusEvaluatorFactory;
        private readonly ILicenseStatusDataFactory _licenseStatusDataFactory;
        private readonly IPublishEvents _publisher;
        private readonly ILicensingCommandProcessor _licensingCommandProcessor;
        private readonly IFactory<IHostIdFactory> _hostIdFactory;
        private readonly ILocalizedStrings _localizedStrings;
        /// <summary>
        /// Null until the first lazy load. After that, it is replaced by every command result that
        /// passes through UpdateCurrentStatus.
        /// </summary>
        private LicenseStatus _currentStatus;
        /// <summary>
        /// Always built from _currentStatus in the same step that assigns it, so the evaluator
        /// never answers for an older status.
        /// </summary>
        private ILicenseStatusEvaluator _licenseStatusEvaluator;

        public LicenseManager(
            IPublishEvents publisher,
            ILicensingCommandProcessor licensingCommandProcessor,
            IFactory<IHostIdFactory> hostIdFactory,
            ILicensingRepository licensingRepository,
            ILicenseStatusFactory licenseStatusFactory,
            IFactory<ILicenseStatusEvaluator> statusEvaluatorFactory,
            ILicenseStatusDataFactory licenseStatusDataFactory,
            ILocalizedStrings localizedStrings)
        {
            this._publisher = publisher;
            this._licensingCommandProcessor = licensingCommandProcessor;
            this._hostIdFactory = hostIdFactory;
            this._licensingRepository = licensingRepository;
            this._licenseStatusFactory = licenseStatusFactory;
            this._statusEvaluatorFactory = statusEvaluatorFactory;
            this._licenseStatusDataFactory = licenseStatusDataFactory;
            this._localizedStrings = localizedStrings;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this lock exists by the time any
        /// method can be called. It is protected so derived classes can serialize with the same
        /// lock.
        /// </summary>
        protected readonly object _syncRoot = new object();

        /// <summary>
        /// GetHostId wraps failures from the host id factory in a LicenseException. This method
        /// catches that exception and returns it through ex with false, instead of throwing.
        /// </summary>
        public bool TryGetHostId(out string hostId, out Exception ex)
        {
            hostId = null;
            ex = null;
            try
            {
                hostId = this.GetHostId();
                return true;
            }
            catch (LicenseException e)
            {
                ex = e;
                return false;
            }
        }

        public string GetHostId()
        {
            try
            {
                string hostId;
                lock (this._syncRoot)
                {
                    // A new host id factory is created from the factory on every call, inside the
                    // lock.
                    hostId = this._hostIdFactory.Create().CreateHostId();
                }

                return hostId;
            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception. Callers see the localized
                // message.
                string message = this._localizedStrings["unable_to_load_licensing_components"];
                throw new LicenseException(e, message);
            }
        }

        /// <summary>
        /// Returns the cached status, loading it once through GetStatusLicenseCommand on first use.
        /// Any failure comes back as an exception status rather than being thrown.
        /// </summary>
        public LicenseStatus GetLicenseStatus()
        {
            try
            {
                LicenseStatus licenseStatus;
                lock (this._syncRoot)
                {
                    licenseStatus = this.GetOrInitializeLicenseStatus();
                }

                return licenseStatus;
            }
            catch (Exception e)
            {
                return this._licenseStatusFactory.CreateExceptionStatus(
                    e,
                    this._localizedStrings["licensing_error_while_obtaining_current_status"]);
            }
        }

        /// <summary>
        /// Unlike GetLicenseStatus, this method throws a LicenseException when the evaluator cannot
        /// be obtained.
        /// </summary>
        public ILicenseStatusEvaluator GetLicenseStatusEvaluator()
        {
            try
            {
                ILicenseStatusEvaluator licenseStatusEvaluator;
                lock (this._syncRoot)
                {
                    licenseStatusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();
                }

                return licenseStatusEvaluator;
            }
            catch (Exception e)
            {
                throw new LicenseException(
                    e,
                    this._localizedStrings["licensing_error_while_obtaining_current_status"]);
            }
        }

        public LicenseStatus ValidateLicense()
        {
            LicenseStatus licenseStatus;
            this.TryValidateLicense(out licenseStatus);
            return licenseStatus;
        }

        /// <summary>
        /// Always re-reads the status first instead of trusting the cache. If the license was never
        /// activated, it returns false with no event. If the status is already validated and both
        /// the offline grace period and the refresh interval are still running, it publishes
        /// LicenseValidated without a server round trip and leaves the repository untouched.
        /// Otherwise it sends ValidateLicenseCommand and decides the outcome from the new status.
        /// </summary>
        public bool TryValidateLicense(out LicenseStatus licenseStatus)
        {
            try
            {
                bool notificationSent;
                LicenseEvent publishEvent;
                lock (this._syncRoot)
                {
                    licenseStatus = this.ReinitializeLicenseStatus();
                    var statusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();

                    if (!statusEvaluator.HasBeenActivated())
                    {
                        // Leaving the lock block releases _syncRoot. No event is published on this
                        // path.
                        return false;
                    }

                    // Example: validated, grace period not expired and refresh interval not
                    // expired gives the local fast path. If any one of the three fails, the
                    // license is validated against the command processor.
                    if (statusEvaluator.HasBeenValidated()
                        && !statusEvaluator.OfflineGracePeriodExpired()
                        && !statusEvaluator.RefreshIntervalExpired())
                    {
                        notificationSent = true;
                        publishEvent = new LicenseValidated(licenseStatus);
                    }
                    else
                    {
                        licenseStatus = this._licensingCommandProcessor.Process(new ValidateLicenseCommand());
                        this.UpdateCurrentStatus(licenseStatus);
                        // The evaluator must be fetched again here. The one above still describes
                        // the status from before validation.
                        statusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();

                        // On an error result, the repository keeps its previous data and the
                        // method returns false.
                        if (this.TryCheckForErrorEvents(statusEvaluator, out publishEvent))
                        {
                            notificationSent = false;
                        }
                        else
                        {
                            // licenseStatus is an out parameter, and C# lambdas cannot capture out
                            // parameters, so a local copy is captured instead.
                            var status = licenseStatus;
                            notificationSent = this.TryCheckValidation(
                                statusEvaluator,
                                () => new LicenseValidated(status),
                                () => new LicenseValidationFailed(status),
                                out publishEvent);
                            // The validated status is saved whether TryCheckValidation reported
                            // success or failure.
                            this.UpdateLicenseRepository(licenseStatus);
                        }
                    }
                }

                // Publishing happens after the lock is released, so subscriber code never runs
                // while _syncRoot is held. A null event publishes nothing.
                this.PublishEvent(publishEvent);
                return notificationSent;
            }
            catch (Exception e)
            {
                licenseStatus = this._licenseStatusFactory.CreateExceptionStatus(
                    e,
                    this._localizedStrings["licensing_error_during_validation"]);
                return false;
            }
        }

        public LicenseStatus Activate(string activationId)
        {
            LicenseStatus licenseStatus;
            this.TryActivate(activationId, out licenseStatus);
            return licenseStatus;
        }

        /// <summary>
        /// No precondition is checked. The raw activation id string goes straight to
        /// ActivateLicenseCommand. On success the event is LicenseActivated; the failure event is
        /// LicenseValidationFailed.
        /// </summary>
        public bool TryActivate(string activationId, out LicenseStatus licenseStatus)
        {
            try
            {
                bool notificationSent;
                LicenseEvent publishEvent;
                lock (this._syncRoot)
                {
                    licenseStatus = this._licensingCommandProcessor.Process(
                        new ActivateLicenseCommand(activationId));

                    this.UpdateCurrentStatus(licenseStatus);
                    var statusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();

                    if (this.TryCheckForErrorEvents(statusEvaluator, out publishEvent))
                    {
                        notificationSent = false;
                    }
                    else
                    {
                        var status = licenseStatus;
                        notificationSent = this.TryCheckValidation(
                            statusEvaluator,
                            () => new LicenseActivated(status),
                            () => new LicenseValidationFailed(status),
                            out publishEvent);

                        // The repository is written only when the evaluator does not flag the
                        // activation id as invalid, so a rejected id leaves the saved data as it
                        // was.
                        if (!statusEvaluator.InvalidActivationId())
                        {
                            this.UpdateLicenseRepository(licenseStatus);
                        }
                    }
                }

                this.PublishEvent(publishEvent);
                return notificationSent;
            }
            catch (Exception e)
            {
                licenseStatus = this._licenseStatusFactory.CreateExceptionStatus(
                    e,
                    this._localizedStrings["licensing_error_during_activation"]);
                return false;
            }
        }

        public LicenseStatus AcceptLicenseAgreement()
        {
            LicenseStatus licenseStatus;
            this.TryAcceptLicenseAgreement(out licenseStatus);
            return licenseStatus;
        }

        /// <summary>
        /// No command is sent here. The status factory derives an accepted-agreement status from
        /// the cached one, and that status is cached, saved and announced as LicenseActivated. The
        /// method returns false only if one of those steps throws.
        /// </summary>
        public bool TryAcceptLicenseAgreement(out LicenseStatus licenseStatus)
        {
            try
            {
                lock (this._syncRoot)
                {
                    licenseStatus = this.GetOrInitializeLicenseStatus();
                    licenseStatus = this._licenseStatusFactory.CreateAcceptedLicenseAgreementStatus(licenseStatus);
                    this.UpdateCurrentStatus(licenseStatus);
                    this.UpdateLicenseRepository(licenseStatus);
                }

                this.PublishEvent(new LicenseActivated(licenseStatus));

                return true;
            }
            catch (Exception e)
            {
                licenseStatus = this._licenseStatusFactory.CreateExceptionStatus(
                    e,
                    this._localizedStrings["licensing_error_while_accepting_license_agreement"]);
                return false;
            }
        }

        public LicenseStatus ReturnLicense()
        {
            LicenseStatus licenseStatus;
            this.TryReturnLicense(out licenseStatus);
            return licenseStatus;
        }

        /// <summary>
        /// An already returned license counts as success and sends no command or event. A
        /// never-activated license returns false. Otherwise ReturnLicenseCommand is sent, and only
        /// a status the evaluator reports as returned is saved to the repository.
        /// </summary>
        public bool TryReturnLicense(out LicenseStatus licenseStatus)
        {
            try
            {
                bool result;
                LicenseEvent publishEvent;

                lock (this._syncRoot)
                {
                    licenseStatus = this.GetOrInitializeLicenseStatus();
                    var statusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();

                    if (statusEvaluator.IsReturned())
                    {
                        return true;
                    }

                    if (!statusEvaluator.HasBeenActivated())
                    {
                        return false;
                    }

                    licenseStatus = this._licensingCommandProcessor.Process(new ReturnLicenseCommand());
                    this.UpdateCurrentStatus(licenseStatus);
                    statusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();

                    if (this.TryCheckForErrorEvents(statusEvaluator, out publishEvent))
                    {
                        result = false;
                    }
                    else if (statusEvaluator.IsReturned())
                    {
                        publishEvent = new LicenseReturned(licenseStatus);
                        result = true;
                        this.UpdateLicenseRepository(licenseStatus);
                    }
                    else
                    {
                        // A failed return is published but not persisted, so the saved data still
                        // describes the held license.
                        publishEvent = new LicenseReturnFailed(licenseStatus);
                        result = false;
                    }
                }

                this.PublishEvent(publishEvent);
                return result;
            }
            catch (Exception e)
            {
                licenseStatus = this._licenseStatusFactory.CreateExceptionStatus(
                    e,
                    this._localizedStrings["licensing_error_while_releasing_license"]);
                return false;
            }
        }

        public LicenseStatus SendConcurrentLicenseHeartbeat()
        {
            LicenseStatus licenseStatus;
            this.TrySendConcurrentLicenseHeartbeat(out licenseStatus);
            return licenseStatus;
        }

        /// <summary>
        /// Runs only when the status is both validated and holding a concurrent license. Otherwise
        /// it returns false without contacting the command processor or publishing anything.
        /// </summary>
        public bool TrySendConcurrentLicenseHeartbeat(out LicenseStatus licenseStatus)
        {
            try
            {
                bool result;
                LicenseEvent publishEvent;

                lock (this._syncRoot)
                {
                    licenseStatus = this.GetOrInitializeLicenseStatus();
                    var statusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();

                    if (!statusEvaluator.HasBeenValidated() || !statusEvaluator.ConcurrentLicenseObtained())
                    {
                        return false;
                    }

                    licenseStatus = this._licensingCommandProcessor.Process(new ConcurrentLicenseHeartbeatLicenseCommand());
                    this.UpdateCurrentStatus(licenseStatus);
                    statusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();

                    if (this.TryCheckForErrorEvents(statusEvaluator, out publishEvent))
                    {
                        result = false;
                    }
                    else
                    {
                        var status = licenseStatus;
                        result = this.TryCheckValidation(
                            statusEvaluator,
                            () => new ConcurrentLicenseHeartbeatValidated(status),
                            () => new ConcurrentLicenseLost(status),
                            out publishEvent);

                        // TryCheckValidation reports an unavailable concurrent license as
                        // UnableToObtainConcurrentLicense. For a heartbeat this becomes
                        // ConcurrentLicenseLost, so subscribers are told the held license was
                        // lost. The result stays false.
                        if (publishEvent is UnableToObtainConcurrentLicense)
                        {
                            publishEvent = new ConcurrentLicenseLost(licenseStatus);
                        }

                        this.UpdateLicenseRepository(licenseStatus);
                    }
                }

                this.PublishEvent(publishEvent);
                return result;
            }
            catch (Exception e)
            {
                licenseStatus = this._licenseStatusFactory.CreateExceptionStatus(
                    e,
                    this._localizedStrings["licensing_error_during_validation"]);
                return false;
            }
        }

        public LicenseStatus ReleaseConturnLicenseToPool()
        {
            LicenseStatus licenseStatus;
            this.TryReleaseConcurrentLicenseToPool(out licenseStatus);
            return licenseStatus;
        }

        /// <summary>
        /// Has the same precondition as the heartbeat. The release result is saved unless an error
        /// event ends the operation. When the evaluator reports the concurrent license as returned,
        /// TryCheckValidation skips its unavailability check.
        /// </summary>
        public bool TryReleaseConcurrentLicenseToPool(out LicenseStatus licenseStatus)
        {
            try
            {
                bool result;
                LicenseEvent publishEvent;

                lock (this._syncRoot)
                {
                    licenseStatus = this.GetOrInitializeLicenseStatus();
                    var statusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();

                    if (!statusEvaluator.HasBeenValidated()
                        || !statusEvaluator.ConcurrentLicenseObtained())
                    {
                        return false;
                    }

                    licenseStatus = this._licensingCommandProcessor.Process(new ReleaseConcurrentLicenseCommand());
                    this.UpdateCurrentStatus(licenseStatus);
                    statusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();

                    if (this.TryCheckForErrorEvents(statusEvaluator, out publishEvent))
                    {
                        result = false;
                    }
                    else
                    {
                        var status = licenseStatus;
                        result = this.TryCheckValidation(
                            statusEvaluator,
                            () => new ConcurrentLicenseReturned(status),
                            () => new ConcurrentLicenseReturnFailed(status),
                            out publishEvent);

                        this.UpdateLicenseRepository(licenseStatus);
                    }
                }

                this.PublishEvent(publishEvent);
                return result;
            }
            catch (Exception e)
            {
                licenseStatus = this._licenseStatusFactory.CreateExceptionStatus(
                    e,
                    this._localizedStrings["licensing_error_while_releasing_license"]);
                return false;
            }
        }

        /// <summary>
        /// Returns true when an error ends the operation. An unknown error yields true with a null
        /// event, so nothing is published. A server that is unavailable, or an expired offline
        /// grace period, yields LicenseServerUnavailable. Unknown error is tested first, so it wins
        /// even when the server is also unavailable.
        /// </summary>
        private bool TryCheckForErrorEvents(ILicenseStatusEvaluator statusEvaluator, out LicenseEvent publishEvent)
        {
            publishEvent = null;

            if (statusEvaluator.UnknownError())
            {
                return true;
            }

            if (statusEvaluator.ServerUnavailable() || statusEvaluator.OfflineGracePeriodExpired())
            {
                publishEvent = new LicenseServerUnavailable(statusEvaluator.LicenseStatus);
                return true;
            }

            return false;
        }

        public LicenseStatus AcknowledgeNotification()
        {
            LicenseStatus licenseStatus;
            this.TryAcknowledgeNotification(out licenseStatus);
            return licenseStatus;
        }

        /// <summary>
        /// Works like agreement acceptance: the status factory marks the notification as
        /// acknowledged, and the result is cached and saved. No event is published.
        /// </summary>
        public bool TryAcknowledgeNotification(out LicenseStatus licenseStatus)
        {
            try
            {
                lock (this._syncRoot)
                {
                    licenseStatus = this.GetOrInitializeLicenseStatus();
                    licenseStatus = this._licenseStatusFactory.CreateAcknowledgedNotificationStatus(licenseStatus);
                    this.UpdateCurrentStatus(licenseStatus);
                    this.UpdateLicenseRepository(licenseStatus);
                }

                return true;
            }
            catch (Exception e)
            {
                licenseStatus = this._licenseStatusFactory.CreateExceptionStatus(
                    e,
                    this._localizedStrings["licensing_error_while_accepting_acknowledging_notification"]);
                return false;
            }
        }

        public LicenseStatus ClearLicense()
        {
            LicenseStatus licenseStatus;
            this.TryClearLicense(out licenseStatus);
            return licenseStatus;
        }

        /// <summary>
        /// First tries to return the license through EnsureReturned. It then sends
        /// ClearStatusLicenseCommand whatever the return produced. The repository is not written
        /// here. LicenseReturned is always published, and the method returns true unless a step
        /// other than the return throws.
        /// </summary>
        public bool TryClearLicense(out LicenseStatus licenseStatus)
        {
            try
            {
                LicenseEvent publishEvent;

                lock (this._syncRoot)
                {
                    licenseStatus = this.GetOrInitializeLicenseStatus();
                    var statusEvaluator = this.GetOrInitializeLicenseStatusEvaluator();

                    licenseStatus = this.EnsureReturned(licenseStatus, statusEvaluator, out publishEvent);

                    // This overwrites the status from EnsureReturned. The returned status survives
                    // only inside the event that EnsureReturned may have built.
                    licenseStatus =
                        this._licensingCommandProcessor.Process(
                            new ClearStatusLicenseCommand());

                    this.UpdateCurrentStatus(licenseStatus);

                    // The event is null when no return was attempted. In that case LicenseReturned
                    // is built from the cleared status.
                    if (publishEvent == null)
                    {
                        publishEvent = new LicenseReturned(licenseStatus);
                    }
                }

                this.PublishEvent(publishEvent);
                return true;
            }
            catch (Exception e)
            {
                licenseStatus = this._licenseStatusFactory.CreateExceptionStatus(
                    e,
                    this._localizedStrings["licensing_error_while_clearing_license"]);
                return false;
            }
        }

        /// <summary>
        /// Virtual, so subclasses can supply their own evaluator. The default passes the factory a
        /// callback that calls Set with currentLicenseStatus.
        /// </summary>
        protected virtual ILicenseStatusEvaluator BuildLicenseStatusEvaluator(LicenseStatus currentLicenseStatus)
        {
            return this._statusEvaluatorFactory.Create(
                c => { c.Set(currentLicenseStatus); });
        }

        /// <summary>
        /// The checks run in a fixed order, and the first one that fails decides the result. Not
        /// activated, agreement not accepted, or not validated produces the failure event. A
        /// concurrent model whose license is unavailable and not returned produces
        /// UnableToObtainConcurrentLicense. Passing every check produces the success event. Both
        /// events are passed as delegates, so only the chosen one is built.
        /// </summary>
        private bool TryCheckValidation(ILicenseStatusEvaluator statusEvaluator, Func<LicenseEvent> successEventCreator, Func<LicenseEvent> failureEventCreator, out LicenseEvent publishEvent)
        {
            if (!statusEvaluator.HasBeenActivated())
            {
                publishEvent = failureEventCreator();
                return false;
            }

            if (!statusEvaluator.HasAcceptedLicenseAgreement())
            {
                publishEvent = failureEventCreator();
                return false;
            }

            if (!statusEvaluator.HasBeenValidated())
            {
                publishEvent = failureEventCreator();
                return false;
            }

            // LicenseModel is dereferenced here, so a status reaching this check must carry a
            // model. Example: concurrent model, license not available, not returned gives
            // UnableToObtainConcurrentLicense even though the status was validated.
            if (statusEvaluator.LicenseStatus.LicenseModel.ConcurrentLicenseModel
                && statusEvaluator.ConcurrentLicenseNotAvailable()
                && !statusEvaluator.ConcurrentLicenseReturned())
            {
                publishEvent = new UnableToObtainConcurrentLicense(statusEvaluator.LicenseStatus);
                return false;
            }

            publishEvent = successEventCreator();
            return true;
        }

        /// <summary>
        /// Caller must hold _syncRoot. Loads the status only while the cache is null, and builds
        /// the evaluator alongside it.
        /// </summary>
        private LicenseStatus GetOrInitializeLicenseStatus()
        {
            if (this._currentStatus != null)
            {
                return this._currentStatus;
            }

            this._currentStatus = this._licensingCommandProcessor.Process(new GetStatusLicenseCommand());
            this._licenseStatusEvaluator = this.BuildLicenseStatusEvaluator(this._currentStatus);

            return this._currentStatus;
        }

        /// <summary>
        /// Unlike GetOrInitializeLicenseStatus, this always queries the command processor and
        /// discards the cached pair.
        /// </summary>
        private LicenseStatus ReinitializeLicenseStatus()
        {
            this._currentStatus = this._licensingCommandProcessor.Process(new GetStatusLicenseCommand());
            this._licenseStatusEvaluator = this.BuildLicenseStatusEvaluator(this._currentStatus);

            return this._currentStatus;
        }

        /// <summary>
        /// When the evaluator is missing, loading the status also builds it, so the field is set
        /// when this returns.
        /// </summary>
        private ILicenseStatusEvaluator GetOrInitializeLicenseStatusEvaluator()
        {
            if (this._licenseStatusEvaluator != null)
            {
                return this._licenseStatusEvaluator;
            }

            this.GetOrInitializeLicenseStatus();
            return this._licenseStatusEvaluator;
        }

        /// <summary>
        /// Every command result goes through here before the evaluator is consulted, keeping the
        /// status and evaluator in step.
        /// </summary>
        private void UpdateCurrentStatus(LicenseStatus status)
        {
            this._currentStatus = status;
            this._licenseStatusEvaluator = this.BuildLicenseStatusEvaluator(this._currentStatus);
        }

        /// <summary>
        /// The saved data is read first because the data factory carries ForceIncludeUuid over from
        /// it. Every other field comes from the status.
        /// </summary>
        private void UpdateLicenseRepository(LicenseStatus status)
        {
            LicenseStatusData licenseStatusData = this._licensingRepository.GetLicenseStatusData();
            licenseStatusData = this._licenseStatusDataFactory.Create(
                status,
                licenseStatusData);

            this._licensingRepository.SaveLicenseStatusData(licenseStatusData);
        }

        /// <summary>
        /// The cast gives each call the concrete event's static type, which selects the matching
        /// Publish overload or type argument. Branches are tested in order, so the first matching
        /// type wins. An event of a type not listed here is dropped without publishing.
        /// </summary>
        private void PublishEvent(LicenseEvent publishEvent)
        {
            if (publishEvent == null)
            {
                return;
            }

            if (publishEvent is LicenseActivated)
            {
                this._publisher.Publish((LicenseActivated)publishEvent);
            }
            else if (publishEvent is LicenseActivationFailed)
            {
                this._publisher.Publish((LicenseActivationFailed)publishEvent);
            }
            else if (publishEvent is LicenseValidated)
            {
                this._publisher.Publish((LicenseValidated)publishEvent);
            }
            else if (publishEvent is LicenseValidationFailed)
            {
                this._publisher.Publish((LicenseValidationFailed)publishEvent);
            }
            else if (publishEvent is LicenseServerUnavailable)
            {
                this._publisher.Publish((LicenseServerUnavailable)publishEvent);
            }
            else if (publishEvent is LicenseReturned)
            {
                this._publisher.Publish((LicenseReturned)publishEvent);
            }
            else if (publishEvent is LicenseReturnFailed)
            {
                this._publisher.Publish((LicenseReturnFailed)publishEvent);
            }
            else if (publishEvent is ConcurrentLicenseHeartbeatValidated)
            {
                this._publisher.Publish((ConcurrentLicenseHeartbeatValidated)publishEvent);
            }
            else if (publishEvent is UnableToObtainConcurrentLicense)
            {
                this._publisher.Publish((UnableToObtainConcurrentLicense)publishEvent);
            }
            else if (publishEvent is ConcurrentLicenseLost)
            {
                this._publisher.Publish((ConcurrentLicenseLost)publishEvent);
            }
            else if (publishEvent is ConcurrentLicenseReturned)
            {
                this._publisher.Publish((ConcurrentLicenseReturned)publishEvent);
            }
            else if (publishEvent is ConcurrentLicenseReturnFailed)
            {
                this._publisher.Publish((ConcurrentLicenseReturnFailed)publishEvent);
            }
        }

        /// <summary>
        /// Sends ReturnLicenseCommand only when the status is both activated and validated.
        /// Otherwise the event stays null and the status comes back unchanged.
        /// </summary>
        private LicenseStatus EnsureReturned(LicenseStatus licenseStatus, ILicenseStatusEvaluator statusEvaluator, out LicenseEvent publishEvent)
        {
            publishEvent = null;

            if (!statusEvaluator.HasBeenActivated()
                || !statusEvaluator.HasBeenValidated())
            {
                return licenseStatus;
            }

            try
            {
                licenseStatus = this._licensingCommandProcessor.Process(
                    new ReturnLicenseCommand());

                publishEvent = new LicenseReturned(licenseStatus);
            }
            catch
            {
                publishEvent = new LicenseReturned(licenseStatus);
            }

            return licenseStatus;
        }
    }
}
