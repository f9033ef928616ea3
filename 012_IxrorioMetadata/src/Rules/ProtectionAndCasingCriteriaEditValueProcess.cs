/*
 * Wraps the protection and casing criteria check as an edit-value step. When Process runs, it
 * builds a casing isolation validator and a protection-and-casing validator from the localized
 * strings. It then checks the captured value and parameters and flags the edit as outside the
 * rules when any criterion is violated.
 */
using System;
using Meldemex.Core.Localization;

namespace Ixrorio.Metadata.Rules
{
    public class ProtectionAndCasingCriteriaEditValueProcess : EditValueProcessor<ProtectionAndCasingCriteriaResult>
    {
        public ProtectionAndCasingCriteriaEditValueProcess
            (
            Func<bool> okToContinue,
            Action<EditValueResult<ProtectionAndCasingCriteriaResult>> respond,
            object valueToCheck,
            ILocalizedStrings localizedStrings,
            ProtectionAndCasingCriteriaViolatedParameters parameters
            )
        {
            OkToContinue = okToContinue;
            Respond = respond;
            ApplyRule = () =>
                {
                    // The validators are built fresh on each ApplyRule call, so nothing is shared
                    // between runs.
                    ICasingIsolationCriteriaValidator casingIsolationCriteriaValidator = new CasingIsolationCriteriaValidator(localizedStrings);
                    var protectionAndCasingCriteriaValidator = new ProtectionAndCasingCriteriaValidator(localizedStrings, casingIsolationCriteriaValidator);
                    var result = protectionAndCasingCriteriaValidator.CheckCriteria(valueToCheck, parameters);
                    return new EditValueResult<ProtectionAndCasingCriteriaResult>
                        {
                            OutsideOfTheRules = result.AnyCriteriaViolated,
                            Result = result
                        };
                };
        }
    }
}
