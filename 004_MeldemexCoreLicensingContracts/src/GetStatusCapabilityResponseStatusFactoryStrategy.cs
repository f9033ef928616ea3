/*
 * Builds the status result for a successful response to a status-query command.
 */
using System.Linq;

namespace Meldemex.Core.Licensing.Contracts
{
    public class GetStatusCapabilityResponseStatusFactoryStrategy : ICapabilityResponseStatusFactoryStrategy
    {
        public bool CanHandle(ILicenseCommand command, IAiCapabilityResponse response)
        {
            if (response is IAiSuccessCapabilityResponse == false)
            {
                return false;
            }

            // Only a successful response paired with GetStatusLicenseCommand qualifies. Exception
            // responses are left to the exception strategy.
            return command is GetStatusLicenseCommand;
        }

        public CapabilityResponseStatus Create(ILicenseCommand licenseCommand, IAiCapabilityResponse response, ParsedActivationId parsedActivationId)
        {
            var aiCapabilityResponse = (IAiSuccessCapabilityResponse) response;
            // With no response statuses, the response's features are returned as a Status result.
            if (aiCapabilityResponse.ResponseStatuses.Length == 0)
            {
                return new CapabilityResponseStatus(
                    parsedActivationId,
                    CapabilityStatus.Status,
                    aiCapabilityResponse.Features);
            }

            // Any response status at all is unexpected. The exception message lists the feature
            // names joined by a comma and newline, not the statuses themselves.
            var status = string.Join(",\n", aiCapabilityResponse.Features.Select(x => x.Name).ToArray());
            throw new System.NotSupportedException(
                string.Format(
                    "No IAiResponseStatus instances were expected in the capability response for a status request, which is intended to retrieve the current states and feature set from trusted storage. Status: {0}",
                    status));
        }
    }
}
