/*
 * A strategy whose CanHandle tests a command and a response before its Create turns them into a
 * status.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ICapabilityResponseStatusFactoryStrategy
    {
        bool CanHandle(ILicenseCommand command, IAiCapabilityResponse response);

        CapabilityResponseStatus Create(ILicenseCommand command, IAiCapabilityResponse response, ParsedActivationId parsedActivationId);
    }
}
