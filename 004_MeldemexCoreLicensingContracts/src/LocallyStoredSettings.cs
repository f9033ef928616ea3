/*
 * Holds licensing settings kept on the local machine: the activation ID and last sync time,
 * agreement and concurrency flags, and the licensed features. It also holds offline grace, refresh
 * and offline-notification periods, each paired with a TimeUnits value that gives it its meaning.
 * The short constructor fills the periods with fixed defaults, and the long one sets every
 * property from its arguments.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts
{
    public class LocallyStoredSettings
    {
        /// <summary>
        /// Here every property keeps its type default: strings and Features are null, flags are
        /// false, and each period is 0 with unit Minutes, the zero value of TimeUnits.
        /// </summary>
        public LocallyStoredSettings()
        {
        }

        /// <summary>
        /// The other settings take the defaults of a new settings file.
        /// </summary>
        public LocallyStoredSettings(string activationId, DateTime? licenseLastSyncDateTime, bool hasAcceptedLicenseAgreement, bool concurrentLicenseModel)
            : this(activationId, licenseLastSyncDateTime, hasAcceptedLicenseAgreement, concurrentLicenseModel, 90, TimeUnits.Days, false, 3, TimeUnits.Days, true, 30, TimeUnits.Days, 6, TimeUnits.Days, null, new LicensedApplicationFeature[0])
        {
        }

        /// <summary>
        /// The four-argument constructor chains here with these values: offline grace 90 Days,
        /// ForceIncludeUuid false, and refresh every 3 Days. Offline notification is on, beginning
        /// after 30 Days and repeating every 6 Days. There is no last notification time, and the
        /// features array is empty, not null.
        /// </summary>
        public LocallyStoredSettings(
            string activationId, 
            DateTime? licenseLastSyncDateTime, 
            bool hasAcceptedLicenseAgreement, 
            bool concurrentLicenseModel, 
            int offlineGracePeriod, 
            TimeUnits offlineGracePeriodUnits, 
            bool forceIncludeUuid,
            int refreshInterval,
            TimeUnits refreshIntervalUnits,
            bool shouldNotifyWhenOffline,
            int offlineNotificationBeginPeriod,
            TimeUnits offlineNotificationBeginPeriodUnits,
            int offlineNotificationInterval,
            TimeUnits offlineNotificationIntervalUnits,
            DateTime? lastNotifyOfflineDateTime,
            LicensedApplicationFeature[] features)
        {
            HasAcceptedLicenseAgreement = hasAcceptedLicenseAgreement;
            ActivationId = activationId;
            LicenseLastSyncDateTime = licenseLastSyncDateTime;
            ConcurrentLicenseModel = concurrentLicenseModel;
            OfflineGracePeriod = offlineGracePeriod;
            OfflineGracePeriodUnits = offlineGracePeriodUnits;
            ForceIncludeUuid = forceIncludeUuid;
            RefreshInterval = refreshInterval;
            RefreshIntervalUnits = refreshIntervalUnits;
            ShouldNotifyWhenOffline = shouldNotifyWhenOffline;
            OfflineNotificationBeginPeriod = offlineNotificationBeginPeriod;
            OfflineNotificationBeginPeriodUnits = offlineNotificationBeginPeriodUnits;
            OfflineNotificationInterval = offlineNotificationInterval;
            OfflineNotificationIntervalUnits = offlineNotificationIntervalUnits;
            LastNotifyOfflineDateTime = lastNotifyOfflineDateTime;
            // Arrays are reference types, so the caller's array is shared with this object and
            // later changes to it show through Features.
            Features = features;
        }

        public string ActivationId { get; set; }

        /// <summary>
        /// Nullable, so a settings record can exist before any sync time has been set.
        /// </summary>
        public DateTime? LicenseLastSyncDateTime { get; set; } 

        public bool ConcurrentLicenseModel { get; set; }

        /// <summary>
        /// This number has meaning only together with OfflineGracePeriodUnits: 90 with Days is a
        /// different period from 90 with Minutes.
        /// </summary>
        public int OfflineGracePeriod { get; set; }

        public TimeUnits OfflineGracePeriodUnits { get; set; }

        public bool HasAcceptedLicenseAgreement { get; set; }

        public bool ForceIncludeUuid { get; set; }

        public LicensedApplicationFeature[] Features { get; set; }

        /// <summary>
        /// Like the other periods, RefreshInterval is read together with its units property; the
        /// short constructor gives 3 Days.
        /// </summary>
        public int RefreshInterval { get; set; }

        public TimeUnits RefreshIntervalUnits { get; set; }
        
        public bool ShouldNotifyWhenOffline { get; set; }

        /// <summary>
        /// The begin period and the repeat interval are separate settings, each with its own units;
        /// the short constructor gives 30 and 6 Days.
        /// </summary>
        public int OfflineNotificationBeginPeriod { get; set; }

        public TimeUnits OfflineNotificationBeginPeriodUnits { get; set; }

        public int OfflineNotificationInterval { get; set; }

        public TimeUnits OfflineNotificationIntervalUnits { get; set; }

        public DateTime? LastNotifyOfflineDateTime { get; set; }
    }
}
