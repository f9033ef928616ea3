/*
 * Folds every response status into one UnknownError result. Each status is formatted as
 * "description. details" and joined with a comma and newline; for example, two statuses give "[A.
 * x,\nB. y]".
 */
using System.Linq;

namespace Meldemex.Core.Licensing.Contracts
{
    public class UnknownErrorCapabilityResponseStatusFactory : IUnknownErrorCapabilityResponseStatusFactory
    {
        public CapabilityResponseStatus Create(ILicenseCommand command, IAiSuccessCapabilityResponse response, ParsedActivationId parsedActivationId)
        {
            var messages = string.Join(",\n", response.ResponseStatuses.Select(x => string.Format("{0}. {1}", x.CodeDescription, x.Details)).ToArray());
            return new CapabilityResponseStatus(parsedActivationId, CapabilityStatus.UnknownError, string.Format("An unknown error has occurred: [{0}]", messages));
        }
    }
}
