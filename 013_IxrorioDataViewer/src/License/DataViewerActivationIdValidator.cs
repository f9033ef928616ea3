/*
 * Runs the shared activation-id validation first. If that result flags server instance injection,
 * it is turned into an Invalid result with the localized invalid-product-key message.
 */
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Localization;

namespace Ixrorio.DataViewer.License
{
    public class DataViewerActivationIdValidator : ActivationIdValidator
    {
        public DataViewerActivationIdValidator(ILocalizedStrings localizedStrings)
            : base(localizedStrings)
        {
        }

        public override ActivationIdValidationResult Validate(string activationId)
        {
            var result = base.Validate(activationId);
            if (result.ServerInstanceInjectionDetected)
            {
                // The id, environment, server instance id and original id are copied from the base
                // result, so only the status and the message change.
                result = new ActivationIdValidationResult(result.ActivationId, ActivationIdValidationStatus.Invalid,
                    result.Environment, result.ServerInstanceId, result.OriginalActivationId,
                    localizedStrings["invalid_product_key_message"]);
            }

            return result;
        }
    }
}
