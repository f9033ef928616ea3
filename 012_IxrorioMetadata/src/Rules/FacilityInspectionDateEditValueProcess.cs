/*
 * Wraps the facility inspection date check as an edit-value step. When Process runs, the injected
 * validator checks the captured key and date. The result is reported as outside the rules whenever
 * it carries a warning message.
 */
using System;
using Ixrorio.Metadata.Rules.RepairDate;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public class FacilityInspectionDateEditValueProcess : EditValueProcessor<ValidDateResult>
    {
        public FacilityInspectionDateEditValueProcess
        (
            Func<bool> okToContinue,
            Action<EditValueResult<ValidDateResult>> respond,
            IFacilityInspectionDateValildator facilityInspectionDateValildator,
            MetaPropertyKey facilityInspectionDateKey,
            DateTime dateTime)
        {
            OkToContinue = okToContinue;
            Respond = respond;
            // The key and date are captured at construction, so each instance checks one fixed
            // edit.
            ApplyRule = () =>
                {
                    var result = facilityInspectionDateValildator.Validate(facilityInspectionDateKey, dateTime);
                    return new EditValueResult<ValidDateResult>
                        {
                            OutsideOfTheRules = result.IsInvalid,
                            Result = result
                        };
                };
        }
    }
}
