/*
 * Success form of a response, holding a features array and the response's status entries.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface IAiSuccessCapabilityResponse : IAiCapabilityResponse
    {
        LicensedApplicationFeature[] Features { get; }

        IAiResponseStatus[] ResponseStatuses { get; }
    }
}
