/*
 * Yields warnings for an edited repair corrected date: earlier than the found date, earlier than
 * the initiated date, in the future, or before the data-entry minimum. Every rule is tested, so
 * one date can yield several messages, in that order. Messages are produced lazily as the caller
 * enumerates.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public class RepairCorrectedDateValildator : IRepairCorrectedDateValildator
    {
        private readonly IRepairDateValidator _repairDateValidator;

        public RepairCorrectedDateValildator(IRepairDateValidator repairDateValidator)
        {
            _repairDateValidator = repairDateValidator;
        }

        public IEnumerable<string> Validate(RepairDateValidatorParameters parameters)
        {
            // There is nothing to check without a corrected date, so the enumeration ends empty.
            if (!parameters.RepairCorrectedDate.HasValue)
            {
                yield break;
            }

            // IsEditedDateComesBefore returns false when the other date is null, so an unset found
            // or initiated date raises no warning here.
            if (_repairDateValidator.IsEditedDateComesBefore(parameters.RepairCorrectedDate.Value, parameters.RepairFoundDate))
            {
                yield return _repairDateValidator.GetWarningMessage(parameters.RepairCorrectedDatePropertyKey, parameters.RepairFoundDatePropertyKey);
            }

            if (_repairDateValidator.IsEditedDateComesBefore(parameters.RepairCorrectedDate.Value, parameters.RepairInitiatedDate))
            {
                yield return _repairDateValidator.GetWarningMessage(parameters.RepairCorrectedDatePropertyKey, parameters.RepairInitiatedDatePropertyKey);
            }

            if (_repairDateValidator.IsFutureDate(parameters.RepairCorrectedDate.Value))
            {
                yield return _repairDateValidator.GetFutureDateWarningMessage(parameters.RepairCorrectedDatePropertyKey);
            }

            if (_repairDateValidator.IsBeforeMinimumDate(parameters.RepairCorrectedDate.Value))
            {
                yield return _repairDateValidator.GetBeforeMinimumDateWarningMessage(parameters.RepairCorrectedDatePropertyKey);
            }
        }
    }
}
