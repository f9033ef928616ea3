/*
 * Checks an untyped value against the given parameters and returns a criteria result.
 */
namespace Ixrorio.Metadata.Rules
{
    public interface ICasingIsolationCriteriaValidator
    {
        CasingCriteriaResult CheckCriteria(object valueToCheck, CasingCriteriaViolatedParameters parameters);
    }
}
