/*
 * Turns an exception capability response into a CapabilityResponseStatus, whichever license
 * command produced it. CanHandle accepts any response implementing IAiExceptionCapabilityResponse.
 * Create then maps its exception type to a status that carries the response message. For network,
 * server and corrupt-response failures, the request's IgnoreServerUnavailable option decides
 * whether the response's features are copied into the status.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class ExceptionCapabilityResponseStatusFactoryStrategy : ICapabilityResponseStatusFactoryStrategy
    {
        public bool CanHandle(ILicenseCommand command, IAiCapabilityResponse response)
        {
            // The command is ignored, so this strategy accepts every exception response for every
            // command type.
            return response is IAiExceptionCapabilityResponse;
        }

        public CapabilityResponseStatus Create(ILicenseCommand command, IAiCapabilityResponse response, ParsedActivationId parsedActivationId)
        {
            // Callers must check CanHandle first, because this cast throws InvalidCastException
            // for any other response type. Every status built below takes its activation id from
            // the response's RequestOptions.
            var exceptionCapabilityResponse = (IAiExceptionCapabilityResponse) response;
            CapabilityResponseStatus status;

            switch (exceptionCapabilityResponse.ExceptionCapabilityResponseType)
            {
                case AiExceptionCapabilityResponseType.InvalidDeviceId:
                    status = new CapabilityResponseStatus(
                        exceptionCapabilityResponse.RequestOptions.ParsedActivationId,
                        CapabilityStatus.InvalidDeviceId,
                        exceptionCapabilityResponse.Message);
                    break;
                case AiExceptionCapabilityResponseType.NetworkIssue:
                // Network issues and server unavailability both map to ServerUnavailable. When
                // IgnoreServerUnavailable is set, the response's Features go into the status too;
                // otherwise only the message is kept.
                case AiExceptionCapabilityResponseType.ServerUnavailable:
                    status = exceptionCapabilityResponse.RequestOptions.IgnoreServerUnavailable
                        ? new CapabilityResponseStatus(
                            exceptionCapabilityResponse.RequestOptions.ParsedActivationId,
                            CapabilityStatus.ServerUnavailable,
                            exceptionCapabilityResponse.Message,
                            exceptionCapabilityResponse.Features)
                        : new CapabilityResponseStatus(
                            exceptionCapabilityResponse.RequestOptions.ParsedActivationId,
                            CapabilityStatus.ServerUnavailable,
                            exceptionCapabilityResponse.Message);
                    break;
                // Same rule for keeping features as the case above, but reported as
                // CorruptResponse.
                case AiExceptionCapabilityResponseType.CorruptResponse:
                    status = exceptionCapabilityResponse.RequestOptions.IgnoreServerUnavailable
                        ? new CapabilityResponseStatus(
                            exceptionCapabilityResponse.RequestOptions.ParsedActivationId,
                            CapabilityStatus.CorruptResponse,
                            exceptionCapabilityResponse.Message,
                            exceptionCapabilityResponse.Features)
                        : new CapabilityResponseStatus(
                            exceptionCapabilityResponse.RequestOptions.ParsedActivationId,
                            CapabilityStatus.CorruptResponse,
                            exceptionCapabilityResponse.Message);
                    break;
                // Any other exception type value throws NotSupportedException naming that value.
                default:
                    throw new System.NotSupportedException(
                        string.Format("The AiExceptionCapabilityResponseType {0} is not supported.",
                            exceptionCapabilityResponse.ExceptionCapabilityResponseType));
            }

            return status;
        }
    }
}
