/*
 * Interprets successful responses to validation, activation and concurrent heartbeat commands.
 * Response statuses first pass through the injected filter, and the count that remains decides the
 * result. None means Valid with the response's features, one is mapped by the converter, and
 * several become an unknown error. One case with several statuses becomes RetryRequest instead: a
 * denied activation id whose details mention the maximum borrow interval.
 */
using System.Linq;

namespace Meldemex.Core.Licensing.Contracts
{
    public class ValidateLicenseCapabilityResponseStatusFactoryStrategy : ICapabilityResponseStatusFactoryStrategy
    {
        private readonly IValidateLicenseResponseStatusFilter statusFilter;
        private readonly IResponseCodeToCapabilityResponseConverter converter;
        private readonly IUnknownErrorCapabilityResponseStatusFactory unknownErrorResponseFactory;

        public ValidateLicenseCapabilityResponseStatusFactoryStrategy(IValidateLicenseResponseStatusFilter statusFilter, IResponseCodeToCapabilityResponseConverter converter, IUnknownErrorCapabilityResponseStatusFactory unknownErrorResponseFactory)
        {
            this.statusFilter = statusFilter;
            this.converter = converter;
            this.unknownErrorResponseFactory = unknownErrorResponseFactory;
        }

        public bool CanHandle(ILicenseCommand command, IAiCapabilityResponse response)
        {
            if (response is IAiSuccessCapabilityResponse == false)
            {
                return false;
            }

            return command is ValidateLicenseCommand || 
                command is ActivateLicenseCommand || 
                command is ConcurrentLicenseHeartbeatLicenseCommand;
        }

        public CapabilityResponseStatus Create(ILicenseCommand licenseCommand, IAiCapabilityResponse response , ParsedActivationId parsedActivationId)
        {
            var aiCapabilityResponse = (IAiSuccessCapabilityResponse) response;
            // Filtering happens before counting. For example, with
            // ValidateLicenseResponseStatusFilter, a response whose only statuses are
            // feature-not-available is still Valid.
            var filteredResponseStatuses = FilterResponseStatuses(aiCapabilityResponse.ResponseStatuses);
            if (filteredResponseStatuses.Length == 0)
            {
                return new CapabilityResponseStatus(parsedActivationId, CapabilityStatus.Valid, aiCapabilityResponse.Features);
            }

            if (filteredResponseStatuses.Length > 1)
            {
                // Checked only when two or more statuses remain; a single borrow-interval denial
                // goes to the converter instead.
                if (MaximumBorrowIntervalErrorDetected(filteredResponseStatuses))
                {
                    // RetryRequest carries an empty feature array, not the response's features.
                    return new CapabilityResponseStatus(parsedActivationId, CapabilityStatus.RetryRequest, new LicensedApplicationFeature[0]);
                }
                return unknownErrorResponseFactory.Create(licenseCommand, aiCapabilityResponse, parsedActivationId);

            }

            var responseStatus = filteredResponseStatuses.First();
            return converter.ConvertCodeToCapabilityResponse(parsedActivationId, responseStatus);
        }

        private bool MaximumBorrowIntervalErrorDetected(IAiResponseStatus[] statuses)
        {
            foreach (var status in statuses)
            {
                // Only ACTIVATION_ID_DENIED statuses are inspected, and both phrases must appear
                // in their details.
                if (status.Code == AiMessageStatusCode.MS_CODE_ACTIVATION_ID_DENIED)
                {
                    // Lowercasing with the invariant culture makes the match case-insensitive
                    // against the lowercase phrases. Details must be non-null here.
                    var checkDetails = status.Details.ToLowerInvariant();
                    if (checkDetails.Contains("unable to access these feature definitions for activation id") &&
                        checkDetails.Contains("the attribute maximum borrow interval was not expected"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private IAiResponseStatus[] FilterResponseStatuses(IAiResponseStatus[] statuses)
        {
            // Keeps statuses for which ShouldFilter is false, in their original order, so First
            // below takes the earliest remaining one.
            return statuses.Where(x => statusFilter.ShouldFilter(x) == false).ToArray();
        }
    }
}
