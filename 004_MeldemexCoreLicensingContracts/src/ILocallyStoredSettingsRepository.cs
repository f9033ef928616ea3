/*
 * Loads and saves the LocallyStoredSettings record that licensing keeps locally.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ILocallyStoredSettingsRepository
    {
        LocallyStoredSettings GetLicensingStoredSettings();

        void SaveLicensingStoredSettings(LocallyStoredSettings settings);
    }
}
