/*
 * Interprets a successful response to a concurrent-license release command, following the same
 * pattern as the license-return strategy with concurrent-specific statuses. With no response
 * statuses, zero or one feature means ConcurrentLicenseReturned. Two or more features are reported
 * as UnableToReturnConcurrentLicense with their names listed. A single status goes through the
 * response-code converter, and several go to the unknown-error factory.
 */
using System.Linq;

namespace Meldemex.Core.Licensing.Contracts
{
    public class ReturnConcurrentLicenseCapabilityResponseStatusFactoryStrategy :
        ICapabilityResponseStatusFactoryStrategy
    {
        private readonly IResponseCodeToCapabilityResponseConverter converter;
        private readonly IUnknownErrorCapabilityResponseStatusFactory unknownErrorResponseFactory;

        public ReturnConcurrentLicenseCapabilityResponseStatusFactoryStrategy(IResponseCodeToCapabilityResponseConverter converter, IUnknownErrorCapabilityResponseStatusFactory unknownErrorResponseFactory)
        {
            this.converter = converter;
            this.unknownErrorResponseFactory = unknownErrorResponseFactory;
        }

        public bool CanHandle(ILicenseCommand command, IAiCapabilityResponse response)
        {
            if (response is IAiSuccessCapabilityResponse == false)
            {
                return false;
            }

            // Pairs with ReleaseConcurrentLicenseCommand, not ReturnLicenseCommand.
            return command is ReleaseConcurrentLicenseCommand;
        }

        public CapabilityResponseStatus Create(ILicenseCommand licenseCommand, IAiCapabilityResponse response, ParsedActivationId parsedActivationId)
        {
            var aiCapabilityResponse = (IAiSuccessCapabilityResponse) response;
            if (aiCapabilityResponse.ResponseStatuses.Length == 0)
            {
                // Example: features X and Y in the response give UnableToReturnConcurrentLicense
                // with a message naming X and Y. Zero or one feature gives
                // ConcurrentLicenseReturned carrying the features.
                if (aiCapabilityResponse.Features.Length > 1)
                {
                    var features = string.Join(",\n", aiCapabilityResponse.Features.Select(x => x.Name).ToArray());
                    return new CapabilityResponseStatus(parsedActivationId, CapabilityStatus.UnableToReturnConcurrentLicense, string.Format("The following concurrent license features where not returned: [{0}]", features));
                }
                return new CapabilityResponseStatus(parsedActivationId, CapabilityStatus.ConcurrentLicenseReturned, aiCapabilityResponse.Features);
            }

            // Several statuses are not read one by one; the factory joins all their descriptions
            // into one message.
            if (aiCapabilityResponse.ResponseStatuses.Length > 1)
            {
                return unknownErrorResponseFactory.Create(licenseCommand, aiCapabilityResponse, parsedActivationId);
            }

            // Exactly one status remains at this point.
            var responseStatus = aiCapabilityResponse.ResponseStatuses.First();
            return converter.ConvertCodeToCapabilityResponse(parsedActivationId, responseStatus);
        }
    }
}
