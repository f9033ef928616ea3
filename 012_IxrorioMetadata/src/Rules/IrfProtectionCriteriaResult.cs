/*
 * Holds the violations from an IRF protection check and a flag saying whether there are any.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core;

namespace Ixrorio.Metadata.Rules
{
    public class IrfProtectionCriteriaResult
    {
        public IrfProtectionCriteriaResult(IEnumerable<CriteriaViolationResult> criteriaViolations)
        {
            // Materializing once means Any and later enumeration of CriteriaViolations see the
            // same items, without re-running a lazy sequence.
            var criteriaViolationResults = criteriaViolations.ToArray();
            AnyCriteriaViolated = criteriaViolationResults.Any();
            CriteriaViolations = criteriaViolationResults;
        }
        
        public bool AnyCriteriaViolated { get; private set; }
        public IEnumerable<CriteriaViolationResult> CriteriaViolations { get; private set; }
    }
}
