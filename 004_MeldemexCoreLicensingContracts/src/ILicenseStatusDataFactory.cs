/*
 * Builds the data to persist from a new status and the previously saved data.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ILicenseStatusDataFactory
    {
        LicenseStatusData Create(LicenseStatus licenseStatus, LicenseStatusData savedStatusData);
    }
}
