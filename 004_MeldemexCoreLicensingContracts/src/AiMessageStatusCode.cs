/*
 * Names every status code that a licence response or the licence client can report, each with a
 * Description attribute whose readable text reflection can retrieve. One type spans three ranges.
 * Protocol codes are numbered explicitly from 0 to 73, and back-office codes are numbered
 * explicitly from 0x4000 to 0x400D. The client's own codes start at 0x10000 and count upward
 * implicitly. The first two ranges keep their numbers whatever the member order, while the third
 * depends on the order of its members in the file.
 */
using System.ComponentModel;

namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Backed by int by default, so any numeric code outside the listed values still casts to this
    /// type without error; such a value has no member name and no Description.
    /// </summary>
    public enum AiMessageStatusCode
    {
        /// <summary>
        /// Zero is the default of every field of this type, so an unset code reads as
        /// MS_CODE_UNKNOWN and not as BOS_ERR_NONE, whose value is 0x4000.
        /// </summary>
        [Description("Unknown message status")]
        MS_CODE_UNKNOWN = 0,
        /// <summary>
        /// Each protocol code from here to 73 carries an explicit number, so moving or inserting
        /// members in this range never changes an existing code's value.
        /// </summary>
        [Description("Specified activation ID is invalid")]
        MS_CODE_ACTIVATION_ID_INVALID = 1,
        [Description("Specified activation ID has no available copies")]
        MS_CODE_ACTIVATION_ID_UNAVAILABLE = 2,
        [Description("The host ID is unknown")]
        MS_CODE_HOST_ID_INVALID = 3,
        /// <summary>
        /// Codes 3 and 4 concern the host ID rather than the activation ID; 59, the returned host,
        /// belongs to the same group further down.
        /// </summary>
        [Description("The host ID is marked as obsolete")]
        MS_CODE_HOST_OBSOLETE = 4,
        [Description("The activation ID was denied")]
        MS_CODE_ACTIVATION_ID_DENIED = 5,
        [Description("The activation ID has expired")]
        MS_CODE_ACTIVATION_ID_EXPIRED = 6,
        /// <summary>
        /// Codes 7 to 12 and 15 to 17 concern individual features, while 13, 14, 36, 60 and 61
        /// concern the copy counts of an activation ID.
        /// </summary>
        [Description("Insufficient feature count available")]
        MS_CODE_FEATURE_COUNT_INSUFFICIENT = 7,
        [Description("Clock windback detected")]
        MS_CODE_FEATURE_WINDBACK_DETECTED = 8,
        [Description("Server host ID does not match")]
        MS_CODE_FEATURE_SERVER_HOST_ID_MISMATCH = 9,
        [Description("Feature start date is in the future")]
        MS_CODE_FEATURE_NOT_STARTED = 10,
        [Description("Feature has expired")]
        MS_CODE_FEATURE_EXPIRED = 11,
        [Description("Matching feature version was not found")]
        MS_CODE_FEATURE_VERSION_NOT_FOUND = 12,
        [Description("Invalid activation ID copies")]
        MS_CODE_ACTIVATION_ID_COUNT_INVALID = 13,
        [Description("Activation ID copies exceeds available copies")]
        MS_CODE_ACTIVATION_ID_COUNT_EXCEEDED = 14,
        [Description("Feature is not available")]
        MS_CODE_FEATURE_NOT_AVAILABLE = 15,
        [Description("Node-locked features cannot be served")]
        MS_CODE_SERVED_FEATURE_NODE_LOCKED = 16,
        [Description("Duplicate feature")]
        MS_CODE_SERVED_FEATURE_DUPLICATE = 17,
        /// <summary>
        /// 18 is the only code about a backup server's maintenance interval; 63 and 64 cover the
        /// separate environment tolerance interval.
        /// </summary>
        [Description("Backup server's maintenance interval has expired")]
        MS_CODE_SERVER_MAINTENANCE_INTERVAL_PASSED = 18,
        [Description("Activation ID/Host owner mismatch")]
        MS_CODE_ACTIVATION_ID_MISMATCH = 19,
        [Description("Host create failed")]
        MS_CODE_DEVICE_CREATE_FAILED = 20,
        [Description("Invalid custom attribute")]
        MS_CODE_CUSTOM_ATTRIBUTE_INVALID = 21,
        [Description("Custom attribute required")]
        MS_CODE_CUSTOM_ATTRIBUTE_REQUIRED = 22,
        [Description("Activation ID not permitted")]
        MS_CODE_ACTIVATION_ID_NOT_PERMITTED = 23,
        /// <summary>
        /// Members marked as no longer used keep their numbers, so an incoming 24, 25 or 26 still
        /// maps to a named member instead of an unnamed cast value.
        /// </summary>
        [Description("(No longer used)")]
        MS_CODE_SYNC_CLIENT_IS_SERVER = 24,
        [Description("(No longer used)")]
        MS_CODE_SYNC_DEVICE_TYPE_MISMATCH = 25,
        [Description("(No longer used)")]
        MS_CODE_SYNC_DEVICE_ID_TYPE_MISMATCH = 26,
        /// <summary>
        /// 27 stays in use between retired neighbours, and the sync codes 24 to 34 mix live and
        /// retired values, so this stretch cannot be renumbered without changing what a received
        /// number means.
        /// </summary>
        [Description("Mismatched or out of order time stamp in sync message")]
        MS_CODE_SYNC_TIME_MISMATCH = 27,
        [Description("(No longer used)")]
        MS_CODE_SYNC_FEATURE_ID_INVALID = 28,
        [Description("(No longer used)")]
        MS_CODE_SYNC_HOST_TYPE_INVALID = 29,
        [Description("(No longer used)")]
        MS_CODE_DEVICE_UPDATE_FAILED = 30,
        [Description("Server sync message from non-server host")]
        MS_CODE_SYNC_NOT_SERVER = 31,
        [Description("(No longer used)")]
        MS_CODE_SYNC_FEATURE_MISMATCH = 32,
        [Description("Server sync message from backup server host")]
        MS_CODE_SYNC_BACKUP_SERVER = 33,
        [Description("Unexpected time units in sync message")]
        MS_CODE_SYNC_TIME_UNITS_MISMATCH = 34,
        [Description("Virtual clients are not supported")]
        MS_CODE_VIRTUAL_CLIENTS_NOT_SUPPORTED = 35,
        [Description("The activation ID specified cannot have its copies reduced")]
        MS_CODE_ACTIVATION_ID_NO_DECREASE = 36,
        [Description("Server cannot process this type of message")]
        MS_CODE_MESSAGE_TYPE_NOT_SUPPORTED = 37,
        [Description("Required fields are missing from the capability request")]
        MS_CODE_REQUEST_DATA_MISSING = 38,
        [Description("Message cannot be processed due to mismatched identity")]
        MS_CODE_PUBLISHER_IDENTITY_MISMATCH = 39,
        [Description("Server cannot process capability request from this type of client")]
        MS_CODE_CLIENT_APPLICATION_TYPE_NOT_SUPPORTED = 40,
        [Description("Server does not support clients that require capability responses")]
        MS_CODE_LICENSE_RESPONSE_NOT_SUPPORTED = 41,
        /// <summary>
        /// 42 and 49 both involve the correlation ID: 42 when it is missing from the request, and
        /// 49 when it is incorrect or the undo interval has passed.
        /// </summary>
        [Description("The required correlation ID for this application type is missing from the capability request")]
        MS_CODE_CORRELATION_ID_MISSING = 42,
        [Description("Desired features in capability request contain both positive and negative counts")]
        MS_CODE_FEATURE_DATA_INVALID = 43,
        /// <summary>
        /// Codes 44 to 48, 50, 52 and 56 each give a different reason why returning a feature is
        /// refused.
        /// </summary>
        [Description("Server records do not match return data in the capability request")]
        MS_CODE_RETURN_DATA_INVALID = 44,
        [Description("Feature is not available for return")]
        MS_CODE_RETURN_FEATURE_NOT_AVAILABLE = 45,
        [Description("The requested version of the feature is not available for return")]
        MS_CODE_RETURN_FEATURE_VERSION_NOT_FOUND = 46,
        [Description("Feature cannot be returned because it has expired")]
        MS_CODE_RETURN_FEATURE_EXPIRED = 47,
        [Description("Feature cannot be returned because its start date is in the future")]
        MS_CODE_RETURN_FEATURE_NOT_STARTED = 48,
        [Description("The allowed undo interval has passed or the correlation ID is incorrect")]
        MS_CODE_UNDO_INTERVAL_EXPIRED = 49,
        [Description("Server cannot grant the return of the feature due to an insufficient count")]
        MS_CODE_RETURN_FEATURE_COUNT_INSUFFICIENT = 50,
        [Description("Unable to process request")]
        MS_CODE_BAD_REQUEST = 51,
        [Description("Feature cannot be returned because it is not marked as reusable")]
        MS_CODE_RETURN_FEATURE_NOT_REUSABLE = 52,
        [Description("Server does not support features with an overdraft count")]
        MS_CODE_FEATURE_OVERDRAFT_NOT_SUPPORTED = 53,
        [Description("Server does not support features with a metered license model")]
        MS_CODE_FEATURE_METERED_NOT_SUPPORTED = 54,
        /// <summary>
        /// 55 is followed by a blank line, but 56 to 73 continue the same explicit sequence with no
        /// gap, so the protocol range is contiguous from 0 to 73.
        /// </summary>
        [Description("Requesting host is not registered on the license server")]
        MS_CODE_NOT_REGISTERED_ON_SERVER = 55,
    
        /// <summary>
        /// 56 and 57 concern the served buffer, as does 65, which refuses metered features in
        /// buffer licences.
        /// </summary>
        [Description("Served buffer features cannot be returned early.")]
        MS_CODE_EARLY_RETURN_NOT_ALLOWED = 56,
        [Description("Client cannot switch from use of served buffer to trusted storage and vice versa.")]
        MS_CODE_MODE_SWITCHING_NOT_ALLOWED = 57,
        [Description("Capability response rejected as it would cause overage and overage control is enabled.")]
        MS_CODE_CAP_RESPONSE_REJECTED_FOR_OVERAGE = 58,
        [Description("The host ID is marked as returned")]
        MS_CODE_HOST_RETURNED = 59,
        [Description("Total activation ID copies requested exceeds entitled copies")]
        MS_CODE_ACTIVATION_ID_OVER_COMMITTED = 60,
        [Description("The activation ID specified cannot have its copies increased")]
        MS_CODE_ACTIVATION_ID_NO_INCREASE = 61,
        [Description("License Expiration Date not found for the specified activation ID")]
        MS_CODE_MISSING_FEATURE_EXPIRATION = 62,
        /// <summary>
        /// 63 reports that the server is inside its environment tolerance interval, and 64 reports
        /// that this interval has run out.
        /// </summary>
        [Description("Server is currently running in environment tolerance interval")]
        MS_CODE_SERVER_ENVIRONMENT_TOLERANCE_INTERVAL = 63,
        [Description("Server's environment tolerance interval has expired")]
        MS_CODE_SERVER_ENVIRONMENT_TOLERANCE_INTERVAL_EXPIRED = 64,
        [Description("Features with a metered license model are not supported in buffer licenses")]
        MS_CODE_FEATURE_METERED_TS_ONLY = 65,
        [Description("Server is currently busy processing reservations.")]
        MS_CODE_SERVER_BUSY_PROCESSING_RESERVATIONS = 66,
        [Description("Feature is not available due to a server checkout filter rejection")]
        MS_CODE_FEATURE_REJECTED_BY_CHECKOUT_FILTER = 67,
        [Description("Capability request rejected due to trust break")]
        MS_CODE_REQUEST_REJECTED_TRUST_BREAK = 68,
        [Description("The back-office rejected the sync message because it contains invalid feature ids")]
        MS_CODE_INVALID_FEATURE_ID = 69,
        /// <summary>
        /// 70 and 71 both concern server binding: one reports a detected break and the other an
        /// expired grace period.
        /// </summary>
        [Description("Binding break detected.")]
        MS_CODE_SERVER_BINDING_BREAK_DETECTED = 70,
        [Description("Server's grace period has expired.")]
        MS_CODE_SERVER_BINDING_GRACE_PERIOD_EXPIRED = 71,
        /// <summary>
        /// 72 is retired like 24 to 26, which leaves 73 as the highest live protocol code.
        /// </summary>
        [Description("(No longer used)")]
        MS_CODE_CLONE_SUSPECT = 72,
        [Description("Not licensed.")]
        MS_CODE_NOT_LICENSED = 73,
        /// <summary>
        /// Back-office codes start at 0x4000 (16384), far above 73, so the two explicitly numbered
        /// ranges cannot collide; BOS_ERR_NONE is this range's no-error value and is distinct from
        /// zero.
        /// </summary>
        [Description("No Error")]
        BOS_ERR_NONE = 0x00004000,        // no errors
        [Description("Internal FNC Server exception occurred")]
        BOS_ERR_SERVER_EXCEPTION = 0x00004001,       // internal server error
        [Description("FNC Server authorization error occurred")]
        BOS_ERR_SERVER_AUTH = 0x00004002,       // server account authentication failed
        [Description("FNC Server profile update error")]
        BOS_ERR_PROFILE_UPDATE = 0x00004003,       // server failed to update custom attribute
        [Description("FNC Server internal error occurred")]
        BOS_ERR_SERVER_INTERNAL = 0x00004004,       // other internal server error
        [Description("FNC Server invalid product error")]
        BOS_ERR_INVALID_PRODUCT = 0x00004005,       // local product unknown to update server
        [Description("FNC Server Invalid product version")]
        BOS_ERR_INVALID_VERSION = 0x00004006,       // local product version not valid for query
        /// <summary>
        /// Going by the FNC Client and FNC Server wording of their descriptions, 0x4007 to 0x400C
        /// are client-side failures, while 0x4001 to 0x4006 and 0x400D are server-side.
        /// </summary>
        [Description("FNC Client Internal error")]
        BOS_ERR_CLIENT_INTERNAL = 0x00004007,       // internal client error
        [Description("FNC Client Communication error")]
        BOS_ERR_CLIENT_COMM = 0x00004008,       // client/server communications error
        [Description("FNC Client General installation error")]
        BOS_ERR_CLIENT_INSTALL_FAIL = 0x00004009,       // client has general installation error
        [Description("FNC Client Installation canceled by user")]
        BOS_ERR_CLIENT_INSTALL_CANCEL = 0x0000400A,       // client canceled installation
        [Description("FNC Client Manifest file parsing error")]
        BOS_ERR_CLIENT_BAD_MANIFEST = 0x0000400B,       // client unable to parse update manifest
        [Description("FNC Client Bad signature on downloaded file")]
        BOS_ERR_FILE_DOWNLOAD_BAD_SIGNATURE = 0x0000400C,       // downloaded file's digital signature is incorrect
        /// <summary>
        /// 0x400D (16397) is the highest back-office code; the next member jumps to 0x10000,
        /// leaving every value in between unused.
        /// </summary>
        [Description("FNC Server Invalid language")]
        BOS_ERR_INVALID_LANGUAGE = 0x0000400D,       // the requested language was not available on the server

        /// <summary>
        /// The licence client's own status codes, mapped by name. They are numbered from 0x10000 so
        /// that they never meet the 0 to 73 and 0x4000 ranges, which pass through by number.
        /// </summary>
        [Description("Success")]
        Success = 0x00010000,
        /// <summary>
        /// Every member from here on is numbered implicitly, one above the previous, so
        /// ErrorEvaluation is 0x10001 (65537) and ErrorNoEntitlement is 0x10002.
        /// </summary>
        [Description("Evaluation error")]
        ErrorEvaluation,
        [Description("No entitlement found")]
        ErrorNoEntitlement,
        [Description("First item not found")]
        ErrorFirstNotFound,
        [Description("Entitlement is obsolete")]
        ErrorObsoleteEntitlement,
        /// <summary>
        /// ErrorNotEnoughPool sits five members after Success and so is 0x10005; inserting a member
        /// anywhere above it would shift this value and every later one.
        /// </summary>
        [Description("Not enough licenses in the pool")]
        ErrorNotEnoughPool,
        [Description("Dependencies not met")]
        ErrorNotMetDependencies,
        [Description("Excluded by another feature")]
        ErrorMetExcludes,
        [Description("Server API error")]
        ErrorServerApi,
        [Description("No match found")]
        ErrorNoMatch,
        [Description("Checkout not allowed")]
        ErrorCheckoutNotAllowed,
        [Description("Maximum per license exceeded")]
        ErrorOutOfMaxPerLicense,
        [Description("Not enough buckets")]
        ErrorNotEnoughBuckets,
        [Description("Expiration period is shorter than the duration")]
        ErrorExpirePeriodLtDuration,
        [Description("Not enough bytes")]
        ErrorNotEnoughBytes,
        [Description("License is not yet valid")]
        ErrorFutureLicense,
        /// <summary>
        /// NoLicenseSources lacks the Error prefix but still sits inside the same implicit count,
        /// at 0x10010.
        /// </summary>
        [Description("No license sources")]
        NoLicenseSources,
        [Description("User is excluded")]
        ErrorUserExcluded,
        [Description("User is not included")]
        ErrorUserNotIncluded,
        [Description("Host is excluded")]
        ErrorHostExcluded,
        [Description("Host is not included")]
        ErrorHostNotIncluded,
        [Description("Activatable item is excluded")]
        ErrorActivatableExcluded,
        [Description("Activatable item is not included")]
        ErrorActivatableNotIncluded,
        /// <summary>
        /// The reservation codes run from 0x10017 (this member) to 0x1001B, then resume at 0x10025
        /// with ErrorReservationNameBelowMinimum after nine other codes.
        /// </summary>
        [Description("Reservation is below the minimum")]
        ErrorReservationBelowMinimum,
        [Description("Reservation is greater than the maximum")]
        ErrorReservationGreaterThanMaximum,
        [Description("Reservation type is incorrect")]
        ErrorReservationIncorrectType,
        [Description("Reservation starting date does not exist")]
        ErrorReservationNonExistentStartingDate,
        [Description("Reservation ending date does not exist")]
        ErrorReservationNonExistentEndingDate,
        [Description("Not enough start time tokens")]
        ErrorNotEnoughStartTimeTokens,
        [Description("End time tokens expired")]
        ErrorEndTimeTokensExpired,
        [Description("Activatable item has expired")]
        ErrorActivatableExpired,
        [Description("Activatable item is not active")]
        ErrorActivatableNotActive,
        [Description("Activatable item class is incorrect")]
        ErrorIncorrectActivatableClass,
        [Description("Checkout duration is greater than the maximum")]
        ErrorCheckoutDurationGreaterThanMaximum,
        /// <summary>
        /// ErrorStringsNotSet is 0x10022 and ErrorActivationKeyNotFound is 0x10023; both values
        /// move if anything is added above them.
        /// </summary>
        [Description("Strings not set")]
        ErrorStringsNotSet,
        [Description("Activation key not found")]
        ErrorActivationKeyNotFound,
        [Description("License has changed")]
        ErrorLicenseChanged,
        [Description("Reservation name count is below the minimum")]
        ErrorReservationNameBelowMinimum,
        [Description("Reservation name count is greater than the maximum")]
        ErrorReservationNameGreaterThanMaximum,
        [Description("Reservation version is below the minimum")]
        ErrorReservationVersionBelowMinimum,
        [Description("Reservation version is greater than the maximum")]
        ErrorReservationVersionGreaterThanMinimum,
        [Description("Reservation view is below the minimum")]
        ErrorReservationViewBelowMinimum,
        [Description("Reservation view is greater than the maximum")]
        ErrorReservationViewGreaterThanMaximum,
        [Description("Name and version mismatch")]
        ErrorNameVersionMismatch,
        [Description("Reservation is greater than the maximum license set")]
        ErrorReservationGreaterThanMaxLicenseSet,
        /// <summary>
        /// Not every member of this block is a failure: this one (0x1002D) and Success share the
        /// count with the Error members, so the range as a whole cannot be read as errors.
        /// </summary>
        [Description("Full status query of non-subscription entitlements")]
        FullStatusQueryNonSubscriptionEntitlements,
        /// <summary>
        /// ErrorClientAdhesion, at 0x1002E, is the last of the general client codes before the
        /// response-code group.
        /// </summary>
        [Description("Client adhesion error")]
        ErrorClientAdhesion,

        /// <summary>
        /// Response codes that the response-code converter turns into a capability status.
        /// </summary>
        [Description("All features licensed")]
        AllFeaturesLicenses,
        /// <summary>
        /// The response-code group continues the same implicit count, so AllFeaturesLicenses lands
        /// at 0x1002F and GoodCapabilityResponse at 0x10030; inserting any member above shifts
        /// these as well.
        /// </summary>
        [Description("Good capability response")]
        GoodCapabilityResponse,
        [Description("Good capability request")]
        GoodCapabilityRequest,
        /// <summary>
        /// GoodCapabilityRequest is 0x10031 and this member is 0x10032, so both success-like codes
        /// sit between ordinary failure codes in the count.
        /// </summary>
        [Description("License management server will send a deactivation confirmation code")]
        LicenseManagementServerWillSendDeactivationConfirmationCode,
        /// <summary>
        /// ActivationIdDoesNotExist (0x10033) and the three activation fulfilment codes after it
        /// are distinct numbers from protocol codes 1 and 2, even where the topics overlap.
        /// </summary>
        [Description("Activation ID does not exist")]
        ActivationIdDoesNotExist,
        [Description("Bad string format encountered")]
        BadStringFormatEncountered,
        [Description("Activation ID already fulfilled")]
        ActivationIdAlreadyFulfilled,
        [Description("Activation ID not fulfilled")]
        ActivationIdNotFulfilled,
        [Description("Activation quantity already consumed")]
        ActivationQuantityAlreadyConsumed,
        [Description("No identical license found")]
        NoIdenticalLicenseFound,
        /// <summary>
        /// This member is 0x10039; any mapping of it onto a CapabilityStatus such as
        /// WrongOrganization takes place outside this enum.
        /// </summary>
        [Description("Device associated with an organization not listed in the entitlement")]
        DeviceAssociatedWithOrganizationNotListedInEntitlement,
        [Description("Older version actions failed")]
        OlderVersionActionsFailed,
        /// <summary>
        /// The transport-style outcomes close the enum: LicenseServerUnavailable is 0x1003B, and
        /// CommunicationFailure, HostNotFound and ConnectionFailure follow at 0x1003C to 0x1003E.
        /// </summary>
        [Description("License server unavailable")]
        LicenseServerUnavailable,
        [Description("Communication failure")]
        CommunicationFailure,
        [Description("Host not found")]
        HostNotFound,
        [Description("Connection failure")]
        ConnectionFailure,
        /// <summary>
        /// ConnectionTimeout is the last member, at 0x1003F (65599); appending new client codes
        /// after it is the only way to add one without shifting an existing value.
        /// </summary>
        [Description("Connection timeout")]
        ConnectionTimeout,
    }
}
