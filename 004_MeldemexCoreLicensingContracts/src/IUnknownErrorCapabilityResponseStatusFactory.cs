/*
 * Builds a capability status from a success-form response, a command and the parsed activation ID.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface IUnknownErrorCapabilityResponseStatusFactory
    {
        CapabilityResponseStatus Create(ILicenseCommand command, IAiSuccessCapabilityResponse response, ParsedActivationId parsedActivationId);
    }
}
