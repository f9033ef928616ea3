/*
 * Keeps licensing settings in a field for the instance's lifetime and persists nothing. It starts
 * from the same values that LocallyStoredSettingsRepositoryBase.GetInitializedSettings builds.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class InMemoryLocallyStoredSettingsRepository : ILocallyStoredSettingsRepository
    {
        private LocallyStoredSettings userSettings = new LocallyStoredSettings(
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

        public LocallyStoredSettings GetLicensingStoredSettings()
        {
            return userSettings;
        }

        public void SaveLicensingStoredSettings(LocallyStoredSettings settings)
        {
            // Replaces the held settings with the given instance, so the next Get returns exactly
            // what was passed here.
            userSettings = settings;
        }
    }
}
