/*
 * Shared base for settings repositories. Subclasses supply storage and the file name. This class
 * supplies the settings for an empty store and the values forced onto every loaded settings
 * object.
 */
using Meldemex.Core.Serialization;

namespace Meldemex.Core.Licensing.Contracts
{
    public abstract class LocallyStoredSettingsRepositoryBase :
        ILocallyStoredSettingsRepository
    {
        /// <summary>
        /// Assigned by the user-profile subclass. The isolated-storage subclass never sets it.
        /// </summary>
        protected ITrustedStorageLocationProvider _locationProvider;

        public abstract LocallyStoredSettings GetLicensingStoredSettings();

        public abstract void SaveLicensingStoredSettings(LocallyStoredSettings settings);

        public abstract void SaveEncryptedBytes(byte[] encryptedBytes);

        protected abstract string GetLicenseFileName();

        protected virtual LocallyStoredSettings GetInitializedSettings()
        {
            // Settings for an empty store, with an empty feature list. The 3, 30 and 6 day values
            // here are the same numbers OverrideSavedSettings writes after a load.
            return new LocallyStoredSettings(
                null,
                null,
                false,
                false,
                90,
                TimeUnits.Days,
                false,
                3,
                TimeUnits.Days,
                true,
                30,
                TimeUnits.Days,
                6,
                TimeUnits.Days,
                null,
                new LicensedApplicationFeature[0]);
        }

        /// <summary>
        /// Changes the loaded object in place. Both repositories that load from storage call it
        /// after deserializing, so saved values for these refresh and offline-notification fields
        /// are replaced.
        /// </summary>
        protected virtual void OverrideSavedSettings(LocallyStoredSettings savedSettings)
        {
            savedSettings.RefreshInterval = 3;
            savedSettings.RefreshIntervalUnits = TimeUnits.Days;
            savedSettings.ShouldNotifyWhenOffline = true;
            savedSettings.OfflineNotificationBeginPeriod = 30;
            savedSettings.OfflineNotificationBeginPeriodUnits = TimeUnits.Days;
            savedSettings.OfflineNotificationInterval = 6;
            savedSettings.OfflineNotificationIntervalUnits = TimeUnits.Days;
        }
    }
}
