/*
 * Two outcomes of checking an activation ID; Valid is zero, the default.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public enum ActivationIdValidationStatus
    {
        Valid,
        Invalid
    }
}
