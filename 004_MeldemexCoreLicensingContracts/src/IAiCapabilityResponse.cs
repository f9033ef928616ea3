/*
 * Base of the success and exception response forms, carrying the request options behind the
 * response.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface IAiCapabilityResponse
    {
        IAiCapabilityRequestOptions RequestOptions { get; }
    }
}
