/*
 * Loads, saves and clears the persisted licence status data.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ILicensingRepository
    {
        LicenseStatusData GetLicenseStatusData();

        void SaveLicenseStatusData(LicenseStatusData licenseStatusData);

        void Clear();
    }
}
