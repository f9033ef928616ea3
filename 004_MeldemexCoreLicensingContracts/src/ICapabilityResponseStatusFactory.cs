/*
 * Turns a command's capability response into a CapabilityResponseStatus, given the parsed
 * activation ID.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ICapabilityResponseStatusFactory
    {
        CapabilityResponseStatus Create(ILicenseCommand licenseCommand, IAiCapabilityResponse response, ParsedActivationId parsedActivationId);
    }
}
