/*
 * Maps one response status entry, with the parsed activation ID, to a capability status.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface IResponseCodeToCapabilityResponseConverter
    {
        CapabilityResponseStatus ConvertCodeToCapabilityResponse(ParsedActivationId activationId, IAiResponseStatus status);
    }
}
