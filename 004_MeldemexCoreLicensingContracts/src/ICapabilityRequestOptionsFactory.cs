/*
 * Builds request options from a command, saved licence state, parsed activation ID and licence
 * model.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ICapabilityRequestOptionsFactory
    {
        IAiCapabilityRequestOptions Create(
            ILicenseCommand licenseCommand, 
            LicenseStatusData savedState, 
            ParsedActivationId parsedActivationId,
            LicenseModel licenseModel);
    }
}
