/*
 * Describes one licensing state: the parsed activation id, a state value, the last sync and
 * offline-notification times, the license model, licensed features, messages and any exception.
 * Two constructors build a full state; the third records a failure only.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts
{
    public class LicenseStatus
    {
        /// <summary>
        /// Always sets StatusState to UnknownError. ActivationId, LicenseModel, Features and both
        /// timestamps stay null.
        /// </summary>
        public LicenseStatus(Exception ex, string message, string detailMessage)
        {
            this.Exception = ex;
            this.Message = message;
            this.DetailMessage = detailMessage;
            this.StatusState = LicenseStatusState.UnknownError;
        }

        /// <summary>
        /// This constructor leaves Features null. Use the next constructor to set features.
        /// </summary>
        public LicenseStatus(ParsedActivationId activationId, LicenseStatusState statusState, DateTime? lastSyncDateTime, DateTime? lastNotifyOfflineDateTime, LicenseModel licenseModel, string message, string detailMessage)
        {
            this.ActivationId = activationId;
            this.StatusState = statusState;
            this.LastSyncDateTime = lastSyncDateTime;
            this.LastNotifyOfflineDateTime = lastNotifyOfflineDateTime;
            this.LicenseModel = licenseModel;
            this.Message = message;
            this.DetailMessage = detailMessage;
        }

        public LicenseStatus(ParsedActivationId activationId, LicenseStatusState statusState, DateTime? lastSyncDateTime, DateTime? lastNotifyOfflineDateTime, LicenseModel licenseModel, LicensedApplicationFeature[] features, string message, string detailMessage)
        {
            this.ActivationId = activationId;
            this.StatusState = statusState;
            this.LastSyncDateTime = lastSyncDateTime;
            this.LastNotifyOfflineDateTime = lastNotifyOfflineDateTime;
            this.LicenseModel = licenseModel;
            this.Features = features;
            this.Message = message;
            this.DetailMessage = detailMessage;
        }

        public ParsedActivationId ActivationId { get; }
        /// <summary>
        /// LicenseStatusDataFactory tests this with HasFlag, so one value can combine several
        /// states, such as an accepted license agreement.
        /// </summary>
        public LicenseStatusState StatusState { get; }
        public string Message { get; }
        public DateTime? LastSyncDateTime { get; }
        public DateTime? LastNotifyOfflineDateTime { get; }
        public LicenseModel LicenseModel { get; }
        public Exception Exception { get; }
        public LicensedApplicationFeature[] Features { get; }

        /// <summary>
        /// Set by the two full constructors and by the failure constructor alongside Message.
        /// </summary>
        public string DetailMessage { get; }
    }
}
