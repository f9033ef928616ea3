/*
 * Holds the licensing policy that travels with a status. It records whether the license is
 * concurrent, plus amount-and-unit pairs for the offline grace period, the refresh interval, the
 * start of offline notifications and their repeat interval. Each amount is read with the TimeUnits
 * value beside it.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class LicenseModel
    {
        /// <summary>
        /// Each int parameter is followed by its own TimeUnits parameter. The two must be passed as
        /// a pair, or the amount would be read in the wrong unit.
        /// </summary>
        public LicenseModel(
            bool concurrentLicenseModel,
            int offlineGracePeriod,
            TimeUnits offlineGracePeriodUnits,
            int refreshInterval,
            TimeUnits refreshIntervalUnits,
            bool shouldNotifyWhenOffline,
            int offlineNotificationBeginPeriod,
            TimeUnits offlineNotificationBeginPeriodUnits,
            int offlineNotificationInterval,
            TimeUnits offlineNotificationIntervalUnits)
        {
            this.ConcurrentLicenseModel = concurrentLicenseModel;
            this.OfflineGracePeriod = offlineGracePeriod;
            this.OfflineGracePeriodUnits = offlineGracePeriodUnits;
            this.RefreshInterval = refreshInterval;
            this.RefreshIntervalUnits = refreshIntervalUnits;
            this.ShouldNotifyWhenOffline = shouldNotifyWhenOffline;
            this.OfflineNotificationBeginPeriod = offlineNotificationBeginPeriod;
            this.OfflineNotificationBeginPeriodUnits = offlineNotificationBeginPeriodUnits;
            this.OfflineNotificationInterval = offlineNotificationInterval;
            this.OfflineNotificationIntervalUnits = offlineNotificationIntervalUnits;
        }

        public bool ConcurrentLicenseModel { get; }
        public int OfflineGracePeriod { get; }
        public TimeUnits OfflineGracePeriodUnits { get; }
        /// <summary>
        /// Only the refresh interval and its units have setters, so these two can change after
        /// construction. LicenseStatusDataFactory copies whatever values they hold when the status
        /// is saved.
        /// </summary>
        public int RefreshInterval { get; set; }
        public TimeUnits RefreshIntervalUnits { get; set; }
        public bool ShouldNotifyWhenOffline { get; }
        public int OfflineNotificationBeginPeriod { get; }
        public TimeUnits OfflineNotificationBeginPeriodUnits { get; }
        public int OfflineNotificationInterval { get; }
        public TimeUnits OfflineNotificationIntervalUnits { get; }
    }
}
