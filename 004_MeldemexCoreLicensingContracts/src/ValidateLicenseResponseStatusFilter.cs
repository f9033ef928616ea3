/*
 * Marks the three feature-count and feature-availability codes listed below for removal from
 * validation responses. Every other code returns false and is kept.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class ValidateLicenseResponseStatusFilter : IValidateLicenseResponseStatusFilter
    {
        public bool ShouldFilter(IAiResponseStatus status)
        {
            switch (status.Code)
            {
                case AiMessageStatusCode.MS_CODE_FEATURE_COUNT_INSUFFICIENT:
                case AiMessageStatusCode.MS_CODE_FEATURE_NOT_AVAILABLE:
                case AiMessageStatusCode.MS_CODE_FEATURE_REJECTED_BY_CHECKOUT_FILTER:
                    return true;
            }

            return false;
        }
    }
}
