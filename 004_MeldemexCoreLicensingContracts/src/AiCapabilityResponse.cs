/*
 * Holds a successful capability reply: the request options that produced it, the status entries
 * returned with it and the licensed features it granted, all fixed at construction.
 */
namespace Meldemex.Core.Licensing.Contracts {
    public class AiCapabilityResponse : IAiSuccessCapabilityResponse {
        public AiCapabilityResponse(IAiCapabilityRequestOptions requestOptions, IAiResponseStatus[] responseStatuses, LicensedApplicationFeature[] features) {
            RequestOptions = requestOptions;
            Features = features;
            ResponseStatuses = responseStatuses;
        }

        public LicensedApplicationFeature[] Features { get; }

        public IAiResponseStatus[] ResponseStatuses { get; }

        public IAiCapabilityRequestOptions RequestOptions { get; }
    }
}
