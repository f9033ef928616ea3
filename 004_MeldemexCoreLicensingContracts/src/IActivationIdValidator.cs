/*
 * Contract for checking an activation ID string into a result object.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface IActivationIdValidator
    {
        ActivationIdValidationResult Validate(string activationId);
    }
}
