/*
 * Wraps the IRF protection check in an edit-value processor. The continue check and response
 * callback are stored as given. ApplyRule runs the validator lazily against the captured value and
 * parameters.
 */
using System;
using Meldemex.Core.Localization;
using Ixrorio.Core.Primitives;
using static Ixrorio.Metadata.Lanretec;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Metadata.Rules
{
    public class IrfProtectionCriteriaEditValueProcess : EditValueProcessor<IrfProtectionCriteriaResult>
    {
        public IrfProtectionCriteriaEditValueProcess(
       Func<bool> okToContinue,
       Action<EditValueResult<IrfProtectionCriteriaResult>> respond,
       object valueToCheck,
       ILocalizedStrings localizedStrings,
       IrfProtectionCriteriaViolatedParameters parameters)
        {
            OkToContinue = okToContinue;
            Respond = respond;
            // A new validator is built on every ApplyRule call. OutsideOfTheRules is true exactly
            // when the validator returned at least one violation.
            ApplyRule = () =>
            {
                var validator = new IrfProtectionCriteriaValidator(localizedStrings);

                var validateResult = validator.CheckCriteria(valueToCheck, parameters);

                var editValueResult = new EditValueResult<IrfProtectionCriteriaResult>
                {
                    OutsideOfTheRules = validateResult.AnyCriteriaViolated,
                    Result = validateResult
                };
                return editValueResult;
            };
        }
    }
}
