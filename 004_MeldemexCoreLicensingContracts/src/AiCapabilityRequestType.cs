/*
 * Two kinds of capability operation; IAiCapabilityRequestOptions.Operation holds one of them.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public enum AiCapabilityRequestType
    {
        Request,
        Status
    }
}
