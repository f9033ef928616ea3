/*
 * Turns a LicenseStatus into the state, header and messages the license screen shows. Each call
 * builds a fresh evaluator from the factory, seeded with the status, and asks it a fixed sequence
 * of questions. The first check that matches returns, so the order of the checks decides
 * precedence. Error states carry the status's own Message and DetailMessage under a localized
 * header. Valid and AcceptLicenseAgreement carry no text, and anything unmatched falls through to
 * UnknownError.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Localization;
using Meldemex.Core.Mapper;

namespace Meldemex.Core.Licensing.Ui
{
    public class LicenseStatusToLicenseViewMessageStateMapper : ILicenseStatusToLicenseViewMessageStateMapper
    {
        private readonly ILocalizedStrings localizedStrings;
        private readonly IFactory<ILicenseStatusEvaluator> _licenseStatusEvaluatorFactory;

        public LicenseStatusToLicenseViewMessageStateMapper(IFactory<ILicenseStatusEvaluator> licenseStatusEvaluatorFactory, ILocalizedStrings localizedStrings)
        {
            _licenseStatusEvaluatorFactory = licenseStatusEvaluatorFactory;
            this.localizedStrings = localizedStrings;
        }

        public LicenseViewMessageState Map(LicenseStatus source)
        {
            // A null status is rejected up front because the evaluator is seeded with it and the
            // error branches read its Message and DetailMessage.
            if (ReferenceEquals(source, null))
            {
                throw new ArgumentNullException(nameof(source));
            }

            // The initializer hands source to the new evaluator before any question is asked, so
            // every check below describes this status.
            var evaluator = _licenseStatusEvaluatorFactory.Create(x => { x.Set(source); });

            // Connection, key and device problems are checked before the license model. For
            // example, an unknown error wins even when the license would otherwise count as valid.
            if (evaluator.UnknownError())
            {
                return new LicenseViewMessageState(LicenseStates.UnknownError, localizedStrings["license_server_unknown_error_header"], source.Message, source.DetailMessage);
            }

            if (evaluator.ServerUnavailable())
            {
                return new LicenseViewMessageState(LicenseStates.ServerUnavailable
                    , localizedStrings["license_server_unavailable_header"]
                    , source.Message, source.DetailMessage);
            }

            if (evaluator.InvalidActivationId())
            {
                return new LicenseViewMessageState(LicenseStates.InvalidProductKey
                    , localizedStrings["enter_product_key"]
                    , source.Message, source.DetailMessage);
            }

            if (evaluator.IsAlreadyUsed())
            {
                return new LicenseViewMessageState(LicenseStates.SingleUserLicenseInUse
                    , localizedStrings["license_in_use"]
                    , source.Message, source.DetailMessage);
            }

            if (evaluator.ProblemWithDevice())
            {
                return new LicenseViewMessageState(LicenseStates.ProblemWithDevice
                    , localizedStrings["problem_with_device"]
                    , source.Message, source.DetailMessage);
            }

            // Concurrent licenses skip the expiry, grace-period, activation and validation checks
            // below. Once a seat is obtained, only agreement acceptance and notification matter;
            // without a seat the result is NoConcurrentLicenseAvailable.
            if (evaluator.IsConcurrentLicenseModel())
            {
                if (evaluator.ConcurrentLicenseObtained())
                {
                    if (!evaluator.HasAcceptedLicenseAgreement())
                    {
                        // No header or text here: the view model reacts to this state by showing
                        // the agreement dialog instead of a message.
                        return new LicenseViewMessageState(LicenseStates.AcceptLicenseAgreement, null, null, null);

                    }

                    if (evaluator.ShouldNotify())
                    {
                        return new LicenseViewMessageState(LicenseStates.Notify
                            , localizedStrings["license_server_notification_header"]
                            , source.Message, source.DetailMessage);
                    }

                    return new LicenseViewMessageState(LicenseStates.Valid, null, null, null);
                }

                return new LicenseViewMessageState(LicenseStates.NoConcurrentLicenseAvailable
                    , localizedStrings["concurrent_license_unavailable"]
                    , source.Message, source.DetailMessage);
            }

            // On the single-user path, an expired license reports as expired even if it was never
            // activated, because IsExpired is tested before HasBeenActivated.
            if (evaluator.IsExpired())
            {
                return new LicenseViewMessageState(LicenseStates.SingleUserLicenseExpired
                    , localizedStrings["expired_license"]
                    , source.Message, source.DetailMessage);
            }

            if (evaluator.OfflineGracePeriodExpired())
            {
                return new LicenseViewMessageState(LicenseStates.OfflineGracePeriodExpired
                    , localizedStrings["offline_grace_period_expired_header"]
                    , source.Message, source.DetailMessage);
            }

            // Unlike the error states, this one uses localized prompt text instead of the status
            // message, and it has no detail.
            if (!evaluator.HasBeenActivated())
            {
                return new LicenseViewMessageState(LicenseStates.NotActivated
                    , localizedStrings["enter_product_key"]
                    , localizedStrings["enter_product_key_message"]
                    , null);
            }

            // Example: an activated, unexpired single-user license whose agreement is unaccepted
            // maps here, before validation is even considered.
            if (!evaluator.HasAcceptedLicenseAgreement())
            {
                return new LicenseViewMessageState(LicenseStates.AcceptLicenseAgreement, null, null, null);
            }

            // A validated license is Valid unless the evaluator asks for a notification. In that
            // case Notify carries the status messages so the user can acknowledge them.
            if (evaluator.HasBeenValidated())
            {
                if (evaluator.ShouldNotify())
                {
                    return new LicenseViewMessageState(LicenseStates.Notify
                        , localizedStrings["license_server_notification_header"]
                        , source.Message, source.DetailMessage);
                }
                return new LicenseViewMessageState(LicenseStates.Valid, null, null, null);
            }

            // Configuration problems are reported only for a license that is activated and
            // accepted but not validated; in every other case an earlier branch has already
            // returned.
            if (evaluator.InvalidProductConfiguration())
            {
                return new LicenseViewMessageState(LicenseStates.InvalidConfiguration
                    , localizedStrings["invalid_product_configuration"]
                    , source.Message, source.DetailMessage);
            }

            // Fallback for any combination that none of the checks above matched.
            return new LicenseViewMessageState(LicenseStates.UnknownError
                , localizedStrings["license_server_unknown_error_header"]
                , source.Message, source.DetailMessage);
        }
    }
}
