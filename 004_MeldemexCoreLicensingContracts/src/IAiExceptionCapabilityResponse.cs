/*
 * Failure form of a capability response: the exception, a message, a classified failure type, and
 * a features array alongside them.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts
{
    public interface IAiExceptionCapabilityResponse : IAiCapabilityResponse
    {
        Exception Exception { get; }

        string Message { get; }

        AiExceptionCapabilityResponseType ExceptionCapabilityResponseType { get; }

        LicensedApplicationFeature[] Features { get; }
    }
}
