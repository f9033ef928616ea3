/*
 * Runs one licence command and returns the resulting licence status.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ILicensingCommandProcessor
    {
        LicenseStatus Process(ILicenseCommand command);
    }
}
