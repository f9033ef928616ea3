/*
 * Wraps the casing isolation check in an edit-value processor. The caller's continue check and
 * response callback are stored as given. ApplyRule validates the value only when it is invoked.
 */
using System;
using Meldemex.Core.Localization;

namespace Ixrorio.Metadata.Rules
{
    public class CasingCriteriaEditValueProcess : EditValueProcessor<CasingCriteriaResult>
    {
        public CasingCriteriaEditValueProcess(
       Func<bool> okToContinue,
       Action<EditValueResult<CasingCriteriaResult>> respond,
       object valueToCheck,
       ILocalizedStrings localizedStrings,
       CasingCriteriaViolatedParameters parameters)
        {
            OkToContinue = okToContinue;
            Respond = respond;
            // The validator is created inside the lambda, so each ApplyRule call builds a fresh
            // one and checks the captured value and parameters. OutsideOfTheRules mirrors
            // CriteriaViolated.
            ApplyRule = () =>
            {
                var validator = new CasingIsolationCriteriaValidator(localizedStrings);

                var validateResult = validator.CheckCriteria(valueToCheck, parameters);

                var editValueResult = new EditValueResult<CasingCriteriaResult>
                {
                    OutsideOfTheRules = validateResult.CriteriaViolated,
                    Result = validateResult
                };

                return editValueResult;
            };
        }
    }
}
