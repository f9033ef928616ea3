/*
 * Flat, persistable form of a license status, written and read through the licensing repository.
 * The activation id is kept as a plain string and the accepted-agreement state as a bool. The
 * license model's settings are copied into separate fields. ForceIncludeUuid has no counterpart in
 * the status, so LicenseStatusDataFactory carries it over from previously saved data.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    using System;

    public class LicenseStatusData
    {
        /// <summary>
        /// LicenseStatusDataFactory calls this positionally, so the parameter order must stay in
        /// step with that call. The syncDateTime argument becomes LastSyncDateTime.
        /// </summary>
        public LicenseStatusData(string activationId, DateTime? syncDateTime, bool hasAcceptedLicenseAgreement, bool forceIncludeUuid, bool concurrentLicenseModel, int offlineGracePeriod, TimeUnits offlineGracePeriodUnits, int refreshInterval, TimeUnits refreshIntervalUnits, bool shouldNotifyWhenOffline, int offlineNotificationBeginPeriod, TimeUnits offlineNotificationBeginPeriodUnits, int offlineNotificationInterval, TimeUnits offlineNotificationIntervalUnits, DateTime? lastNotifyOfflineDateTime, LicensedApplicationFeature[] features)
        {
            this.ActivationId = activationId;
            this.LastSyncDateTime = syncDateTime;
            // Derived from the accepted-agreement flag of the status state rather than stored as
            // the full state value.
            this.HasAcceptedLicenseAgreement = hasAcceptedLicenseAgreement;
            this.ForceIncludeUuid = forceIncludeUuid;
            this.ConcurrentLicenseModel = concurrentLicenseModel;
            this.OfflineGracePeriod = offlineGracePeriod;
            this.OfflineGracePeriodUnits = offlineGracePeriodUnits;
            this.RefreshInterval = refreshInterval;
            this.RefreshIntervalUnits = refreshIntervalUnits;
            this.ShouldNotifyWhenOffline = shouldNotifyWhenOffline;
            this.OfflineNotificationBeginPeriod = offlineNotificationBeginPeriod;
            this.OfflineNotificationBeginPeriodUnits= offlineNotificationBeginPeriodUnits;
            this.OfflineNotificationInterval = offlineNotificationInterval;
            this.OfflineNotificationIntervalUnits = offlineNotificationIntervalUnits;
            this.LastNotifyOfflineDateTime = lastNotifyOfflineDateTime;
            this.Features = features;
        }

        public string ActivationId { get; }
        public DateTime? LastSyncDateTime { get; }
        public bool HasAcceptedLicenseAgreement { get; }
        /// <summary>
        /// No LicenseStatus supplies this value. Saving through LicenseStatusDataFactory copies the
        /// previous value unchanged, so only code that builds this data directly can change it.
        /// </summary>
        public bool ForceIncludeUuid { get; }
        public bool ConcurrentLicenseModel { get; }
        public int OfflineGracePeriod { get; }
        public TimeUnits OfflineGracePeriodUnits { get; }
        /// <summary>
        /// As in LicenseModel, only the refresh interval pair is settable after construction.
        /// </summary>
        public int RefreshInterval { get; set; }
        public TimeUnits RefreshIntervalUnits { get; set; }
        public bool ShouldNotifyWhenOffline { get; }
        public int OfflineNotificationBeginPeriod { get; }
        public TimeUnits OfflineNotificationBeginPeriodUnits { get; }
        public int OfflineNotificationInterval { get; }
        public TimeUnits OfflineNotificationIntervalUnits { get; }
        public DateTime? LastNotifyOfflineDateTime { get; }
        /// <summary>
        /// Null when the source status had no features. Otherwise it is a copy of the status's
        /// features made by the factory.
        /// </summary>
        public LicensedApplicationFeature[] Features { get; }
    }
}
