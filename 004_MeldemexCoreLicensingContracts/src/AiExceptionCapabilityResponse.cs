/*
 * Describes a capability request that ended in an exception, keeping the request options, the
 * exception, a response type, an optional message and any features that came with it.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts {
    public class AiExceptionCapabilityResponse : IAiExceptionCapabilityResponse {
        /// <summary>
        /// Stores each argument as given, so a null features array passed here stays null.
        /// </summary>
        public AiExceptionCapabilityResponse(IAiCapabilityRequestOptions requestOptions, Exception ex, AiExceptionCapabilityResponseType exceptionCapabilityResponseType, string message, LicensedApplicationFeature[] features) {
            RequestOptions = requestOptions;
            Exception = ex;
            ExceptionCapabilityResponseType = exceptionCapabilityResponseType;
            Message = message;
            Features = features;
        }
        /// <summary>
        /// No features; without a type the response is FailedForceUuid, the enum's default.
        /// </summary>
        public AiExceptionCapabilityResponse(IAiCapabilityRequestOptions requestOptions, Exception ex, AiExceptionCapabilityResponseType exceptionCapabilityResponseType = AiExceptionCapabilityResponseType.FailedForceUuid, string message = null)
            : this(requestOptions, ex, exceptionCapabilityResponseType, message, new LicensedApplicationFeature[0]) {
        }

        public Exception Exception { get; }

        public AiExceptionCapabilityResponseType ExceptionCapabilityResponseType { get; }

        public string Message { get; }

        /// <summary>
        /// Never null when built through the shorter constructor, which passes an empty array.
        /// </summary>
        public LicensedApplicationFeature[] Features { get; }

        public IAiCapabilityRequestOptions RequestOptions { get; }
    }
}
