/*
 * Wraps the combined repair date check as an edit-value step. When Process runs, the injected
 * validator checks the captured parameters. The edit is flagged as outside the rules whenever the
 * result holds any error item.
 */
using System;
using Ixrorio.Metadata.Rules.RepairDate;

namespace Ixrorio.Metadata.Rules
{
    public class RepairDateEditValueProcess : EditValueProcessor<RepairDateResult>
    {
        public RepairDateEditValueProcess
        (
            Func<bool> okToContinue,
            Action<EditValueResult<RepairDateResult>> respond,
            IAllRepairDatesValidator allRepairDatesValidator,
            RepairDateValidatorParameters parameters
        )
        {
            OkToContinue = okToContinue;
            Respond = respond;
            ApplyRule = () =>
                {
                    var result = allRepairDatesValidator.Validate(parameters);
                    return new EditValueResult<RepairDateResult>
                        {
                            OutsideOfTheRules = result.IsInvalid,
                            Result = result
                        };
                };
        }
    }
}
