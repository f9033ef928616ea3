/*
 * Holds the violations found by a criteria check. The input is copied to an array once, so
 * AnyCriteriaViolated and CriteriaViolations always agree and the source is enumerated only once.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.Rules
{
    public class ProtectionAndCasingCriteriaResult
    {
        public ProtectionAndCasingCriteriaResult(IEnumerable<CriteriaViolationResult> criteriaViolations)
        {
            var array = criteriaViolations.ToArray();
            AnyCriteriaViolated = array.Any();
            CriteriaViolations = array;
        }

        public bool AnyCriteriaViolated { get; private set; }
        public IEnumerable<CriteriaViolationResult> CriteriaViolations { get; private set; }
    }
}
