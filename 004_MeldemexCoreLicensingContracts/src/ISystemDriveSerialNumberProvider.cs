/*
 * Reads serial numbers for the operating-system drive or for a drive given by letter.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ISystemDriveSerialNumberProvider
    {
        string GetOSHardDriveSerialNumber();

        string GetCryptoOSHardDriveSerialNumber();

        string GetHardDriveSerialNumber(string driveLetter);
    }
}
