/*
 * Translates status codes from the licensing library into the application's own
 * AiMessageStatusCode values. Each library code with an explicit case is matched by name to its
 * counterpart, so for those codes the result does not depend on the two enums sharing numeric
 * values. Codes without an explicit case fall through to numeric handling. Two fixed numeric
 * ranges are cast straight across, and any other value is cast only if AiMessageStatusCode defines
 * it; otherwise an AiException is thrown.
 */
using System;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Mapper;
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
    public class FlexeraMessageStatusCodeToAiMessageStatusCodeMapper : IFlexeraMessageStatusCodeToAiMessageStatusCodeMapper
    {
        #region Public Methods

        /// <summary>
        /// Stateless lookup: the same input yields the same result or the same exception every
        /// time.
        /// </summary>
        public AiMessageStatusCode Map(MessageStatusCode source)
        {
            switch (source)
            {
                // Each named case pairs a library constant with the application member of matching
                // meaning. Where the library abbreviates, the target spells it out; for example,
                // RESERVATION_LT_MINIMUM maps to ErrorReservationBelowMinimum.
                case MessageStatusCode.STATUS_CODE_SUCCESS:
                    return AiMessageStatusCode.Success;
                case MessageStatusCode.STATUS_CODE_ERROR_EVALUATION:
                    return AiMessageStatusCode.ErrorEvaluation;
                case MessageStatusCode.STATUS_CODE_ERROR_NO_ENTITLEMENT:
                    return AiMessageStatusCode.ErrorNoEntitlement;
                case MessageStatusCode.STATUS_CODE_ERROR_FIRST_NOT_FOUND:
                    return AiMessageStatusCode.ErrorFirstNotFound;
                case MessageStatusCode.STATUS_CODE_ERROR_OBSOLETE_ENTITLEMENT:
                    return AiMessageStatusCode.ErrorObsoleteEntitlement;
                case MessageStatusCode.STATUS_CODE_ERROR_NOT_ENOUGH_POOL:
                    return AiMessageStatusCode.ErrorNotEnoughPool;
                case MessageStatusCode.STATUS_CODE_ERROR_NOT_MET_DEPENDENCIES:
                    return AiMessageStatusCode.ErrorNotMetDependencies;
                case MessageStatusCode.STATUS_CODE_ERROR_MET_EXCLUDES:
                    return AiMessageStatusCode.ErrorMetExcludes;
                case MessageStatusCode.STATUS_CODE_ERROR_SERVER_API:
                    return AiMessageStatusCode.ErrorServerApi;
                case MessageStatusCode.STATUS_CODE_ERROR_NO_MATCH:
                    return AiMessageStatusCode.ErrorNoMatch;
                case MessageStatusCode.STATUS_CODE_ERROR_CHECKOUT_NOT_ALLOWED:
                    return AiMessageStatusCode.ErrorCheckoutNotAllowed;
                case MessageStatusCode.STATUS_CODE_ERROR_OUT_OF_MAX_PER_LICENSE:
                    return AiMessageStatusCode.ErrorOutOfMaxPerLicense;
                case MessageStatusCode.STATUS_CODE_ERROR_NOT_ENOUGH_BUCKETS:
                    return AiMessageStatusCode.ErrorNotEnoughBuckets;
                case MessageStatusCode.STATUS_CODE_ERROR_EXPIRE_PERIOD_LT_DURATION:
                    return AiMessageStatusCode.ErrorExpirePeriodLtDuration;
                case MessageStatusCode.STATUS_CODE_ERROR_NOT_ENOUGH_BYTES:
                    return AiMessageStatusCode.ErrorNotEnoughBytes;
                case MessageStatusCode.STATUS_CODE_ERROR_FUTURE_LICENSE:
                    return AiMessageStatusCode.ErrorFutureLicense;
                // This code and the FULLSTATUS query code further down carry no ERROR prefix, and
                // their targets keep that naming.
                case MessageStatusCode.STATUS_CODE_NO_LICENSE_SOURCES:
                    return AiMessageStatusCode.NoLicenseSources;
                case MessageStatusCode.STATUS_CODE_ERROR_USER_EXCLUDED:
                    return AiMessageStatusCode.ErrorUserExcluded;
                case MessageStatusCode.STATUS_CODE_ERROR_USER_NOT_INCLUDED:
                    return AiMessageStatusCode.ErrorUserNotIncluded;
                case MessageStatusCode.STATUS_CODE_ERROR_HOST_EXCLUDED:
                    return AiMessageStatusCode.ErrorHostExcluded;
                case MessageStatusCode.STATUS_CODE_ERROR_HOST_NOT_INCLUDED:
                    return AiMessageStatusCode.ErrorHostNotIncluded;
                case MessageStatusCode.STATUS_CODE_ERROR_ACTIVATABLE_EXCLUDED:
                    return AiMessageStatusCode.ErrorActivatableExcluded;
                case MessageStatusCode.STATUS_CODE_ERROR_ACTIVATABLE_NOT_INCLUDED:
                    return AiMessageStatusCode.ErrorActivatableNotIncluded;
                // The reservation amount checks map LT to BelowMinimum and GT to
                // GreaterThanMaximum.
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_LT_MINIMUM:
                    return AiMessageStatusCode.ErrorReservationBelowMinimum;
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_GT_MAXIMUM:
                    return AiMessageStatusCode.ErrorReservationGreaterThanMaximum;
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_TYPE_INCORRECT:
                    return AiMessageStatusCode.ErrorReservationIncorrectType;
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_START_DATE_NON_EXISTENT:
                    return AiMessageStatusCode.ErrorReservationNonExistentStartingDate;
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_END_DATE_NON_EXISTENT:
                    return AiMessageStatusCode.ErrorReservationNonExistentEndingDate;
                // Start-time and end-time token failures map to separate members, so a shortage of
                // tokens stays distinguishable from expired tokens.
                case MessageStatusCode.STATUS_CODE_ERROR_NOT_ENOUGH_STARTTIME_TOKENS:
                    return AiMessageStatusCode.ErrorNotEnoughStartTimeTokens;
                case MessageStatusCode.STATUS_CODE_ERROR_ENDTIME_TOKENS_EXPIRED:
                    return AiMessageStatusCode.ErrorEndTimeTokensExpired;
                case MessageStatusCode.STATUS_CODE_ERROR_ACTIVATABLE_EXPIRED:
                    return AiMessageStatusCode.ErrorActivatableExpired;
                case MessageStatusCode.STATUS_CODE_ERROR_ACTIVATABLE_NOT_ACTIVE:
                    return AiMessageStatusCode.ErrorActivatableNotActive;
                case MessageStatusCode.STATUS_CODE_ERROR_INCORRECT_ACTIVATABLE_CLASS:
                    return AiMessageStatusCode.ErrorIncorrectActivatableClass;
                case MessageStatusCode.STATUS_CODE_ERROR_CHECKOUT_DURATION_GT_MAXIMUM:
                    return AiMessageStatusCode.ErrorCheckoutDurationGreaterThanMaximum;
                case MessageStatusCode.STATUS_CODE_ERROR_STRINGS_NOT_SET:
                    return AiMessageStatusCode.ErrorStringsNotSet;
                case MessageStatusCode.STATUS_CODE_ERROR_ACTIVATION_KEY_NOT_FOUND:
                    return AiMessageStatusCode.ErrorActivationKeyNotFound;
                case MessageStatusCode.STATUS_CODE_ERROR_LICENSE_CHANGED:
                    return AiMessageStatusCode.ErrorLicenseChanged;
                // Reservation name, version and view limits each map to a distinct member per
                // field and bound, rather than to one shared reservation error.
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_NAME_LT_MINIMUM:
                    return AiMessageStatusCode.ErrorReservationNameBelowMinimum;
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_NAME_GT_MAXIMUM:
                    return AiMessageStatusCode.ErrorReservationNameGreaterThanMaximum;
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_VERSION_LT_MINIMUM:
                    return AiMessageStatusCode.ErrorReservationVersionBelowMinimum;
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_VERSION_GT_MAXIMUM:
                    return AiMessageStatusCode.ErrorReservationVersionGreaterThanMinimum;
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_VIEW_LT_MINIMUM:
                    return AiMessageStatusCode.ErrorReservationViewBelowMinimum;
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_VIEW_GT_MAXIMUM:
                    return AiMessageStatusCode.ErrorReservationViewGreaterThanMaximum;
                case MessageStatusCode.STATUS_CODE_ERROR_NAME_VERSION_MISMATCH:
                    return AiMessageStatusCode.ErrorNameVersionMismatch;
                case MessageStatusCode.STATUS_CODE_ERROR_RESERVATION_GT_MAX_LICENSE_SET:
                    return AiMessageStatusCode.ErrorReservationGreaterThanMaxLicenseSet;
                case MessageStatusCode.STATUS_CODE_FULLSTATUS_QUERY_NON_SUBSCRIPTION_ENTITLEMENTS:
                    return AiMessageStatusCode.FullStatusQueryNonSubscriptionEntitlements;
                case MessageStatusCode.STATUS_CODE_ERROR_CLIENT_ADHESION:
                    return AiMessageStatusCode.ErrorClientAdhesion;
                // Any code not named above reaches this branch and is handled by its integer
                // value.
                default:
                    var sourceInt = (int) source;
                    // Values 0 to 73 and 16384 to 16397 are cast directly, without checking that
                    // AiMessageStatusCode defines them. For example, a code with integer value 20
                    // and no case above becomes (AiMessageStatusCode)20, which may have no named
                    // member.
                    if ((sourceInt >= 0 && sourceInt <= 73) || (sourceInt >= 16384 && sourceInt <= 16397))
                    {
                        return (AiMessageStatusCode) sourceInt;
                    }

                    // Outside those ranges the value must exist in AiMessageStatusCode. For
                    // example, 16398 is returned only if it is defined there; otherwise the
                    // AiException message names the untranslatable status.
                    if (!Enum.IsDefined(typeof(AiMessageStatusCode), sourceInt))
                    {
                        throw new AiException($"Unable to translate the status {source} to a member of {nameof(AiMessageStatusCode)}");
                    }

                    // Reached only for defined values, so the result is a named member with the
                    // same integer as the source.
                    return (AiMessageStatusCode) sourceInt;
            }
        }

        #endregion
    }
}
