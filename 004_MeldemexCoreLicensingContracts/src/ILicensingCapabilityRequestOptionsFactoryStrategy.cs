/*
 * Strategy form of the request-options factory: CanHandle decides from the command, parsed ID and
 * licence model whether it applies, and Create then builds the options.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ILicensingCapabilityRequestOptionsFactoryStrategy
    {
        bool CanHandle(ILicenseCommand command, ParsedActivationId parsedActivationId, LicenseModel licenseModel);

        IAiCapabilityRequestOptions Create(            
            ILicenseCommand command, 
            LicenseStatusData savedState, 
            ParsedActivationId parsedActivationId,
            LicenseModel licenseModel);        
    }
}
