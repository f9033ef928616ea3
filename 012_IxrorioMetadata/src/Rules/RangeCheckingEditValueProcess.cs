/*
 * Wraps the range check as an edit-value step. When Process runs, a new RangeCheckValidator calls
 * the two bound delegates and checks the captured value against them. The edit is flagged as
 * outside the rules when the value falls outside that range.
 */
using System;

namespace Ixrorio.Metadata.Rules
{
    public class RangeCheckingEditValueProcess : EditValueProcessor<RangeCheckResult>
    {
        public RangeCheckingEditValueProcess
            (
            Func<bool> okToContinue,
            Action<EditValueResult<RangeCheckResult>> respond,
            object valueToCheck,
            Func<object> getLowerRange,
            Func<object> getUpperRange
            )
        {
            OkToContinue = okToContinue;
            Respond = respond;
            ApplyRule = () =>
                {
                    var rangeCheckValidator = new RangeCheckValidator();
                    var result = rangeCheckValidator.CheckRange(valueToCheck, getLowerRange, getUpperRange);
                    return new EditValueResult<RangeCheckResult>
                        {
                            OutsideOfTheRules = result.OutsideTheRange,
                            Result = result
                        };
                };
        }
    }
}
