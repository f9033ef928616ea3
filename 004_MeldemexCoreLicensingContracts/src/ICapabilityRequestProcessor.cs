namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Sends a single capability request. Failures come back as an IAiExceptionCapabilityResponse
    /// rather than as exceptions.
    /// </summary>
    public interface ICapabilityRequestProcessor
    {
        /// <summary>
        /// Makes a license request to the license server (a capability request).
        /// </summary>
        /// <returns>A structured response from the server or an IAiExceptionCapabilityResponse</returns>
        IAiCapabilityResponse SendCapabilityRequest(IAiCapabilityRequestOptions capabilityRequestOptions);
    }
}
