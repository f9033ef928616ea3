using System;

namespace Meldemex.Core.Licensing.Contracts {
    /// <summary>
    /// Failure outcome. Holds the request, exception, message and any features as given, with no
    /// null checks.
    /// </summary>
    public class AiExceptionCapabilityResponse : IAiExceptionCapabilityResponse {
        public AiExceptionCapabilityResponse(IAiCapabilityRequestOptions requestOptions, Exception ex, AiExceptionCapabilityResponseType exceptionCapabilityResponseType, string message, LicensedApplicationFeature[] features) {
            RequestOptions = requestOptions;
            Exception = ex;
            ExceptionCapabilityResponseType = exceptionCapabilityResponseType;
            Message = message;
            Features = features;
        }
        public Exception Exception { get; }

        public AiExceptionCapabilityResponseType ExceptionCapabilityResponseType { get; }

        public string Message { get; }

        public LicensedApplicationFeature[] Features { get; }

        public IAiCapabilityRequestOptions RequestOptions { get; }
    }
}
