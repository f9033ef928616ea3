/*
 * Holds the outcome of one casing isolation check. A violation is signalled only by a non-null
 * CriteriaViolation.
 */
namespace Ixrorio.Metadata.Rules
{
    public class CasingCriteriaResult
    {
        public CasingCriteriaResult(CriteriaViolationResult criteriaViolation, object maxDiff)
        {
            CriteriaViolation = criteriaViolation;
            MaxDiff = maxDiff;
        }

        /// <summary>
        /// Used for "no violation" and for unparseable input. It leaves both properties null.
        /// </summary>
        public CasingCriteriaResult()
        {
        }

        public bool CriteriaViolated
        {
            get { return CriteriaViolation != null; }
        }
        public CriteriaViolationResult CriteriaViolation { get; private set; }
        public object MaxDiff { get; private set; }
    }
}
