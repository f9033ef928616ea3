/*
 * Answer holding one flag, true when the below protection criteria warning is enabled; only the
 * constructor sets it, so it stays fixed.
 */
namespace Ixrorio.Contracts.Query.SystemOptions.Results
{
    public class WarnWhenBelowProtectionCriteriaEnabledOptionResults
    {
        public WarnWhenBelowProtectionCriteriaEnabledOptionResults(bool warnWhenBelowProtectionCriteriaEnabled)
        {
            WarnWhenBelowProtectionCriteriaEnabled = warnWhenBelowProtectionCriteriaEnabled;
        }
        public bool WarnWhenBelowProtectionCriteriaEnabled { get; private set; }
    }
}
