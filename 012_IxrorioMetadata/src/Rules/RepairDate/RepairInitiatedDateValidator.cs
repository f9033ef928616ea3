/*
 * Checks a repair initiated date against the found and corrected dates, the current date and a
 * minimum date, and yields one warning message for each check that fails.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public class RepairInitiatedDateValidator : IRepairInitiatedDateValidator
    {
        private readonly IRepairDateValidator _repairDateValidator;

        public RepairInitiatedDateValidator(IRepairDateValidator repairDateValidator)
        {
            _repairDateValidator = repairDateValidator;
        }

        /// <summary>
        /// This is a deferred iterator, so no check runs until the result is enumerated. A null
        /// initiated date yields nothing. Otherwise the four checks run independently, so up to
        /// four warnings come out in this order.
        /// </summary>
        public IEnumerable<string> Validate(RepairDateValidatorParameters parameters)
        {
            if (!parameters.RepairInitiatedDate.HasValue) yield break;

            if (_repairDateValidator.IsEditedDateComesBefore(parameters.RepairInitiatedDate.Value, parameters.RepairFoundDate))
            {
                // The final flag is false here, where the date comes before the found date, and
                // true in the corrected-date check below.
                yield return _repairDateValidator.GetWarningMessage(parameters.RepairInitiatedDatePropertyKey, parameters.RepairFoundDatePropertyKey, false);
            }
            if (_repairDateValidator.IsEditedDateComesAfter(parameters.RepairInitiatedDate.Value, parameters.RepairCorrectedDate))
            {
                yield return _repairDateValidator.GetWarningMessage(parameters.RepairInitiatedDatePropertyKey, parameters.RepairCorrectedDatePropertyKey, true);
            }
            if (_repairDateValidator.IsFutureDate(parameters.RepairInitiatedDate.Value))
            {
                yield return _repairDateValidator.GetFutureDateWarningMessage(parameters.RepairInitiatedDatePropertyKey);
            }
            if (_repairDateValidator.IsBeforeMinimumDate(parameters.RepairInitiatedDate.Value))
            {
                yield return _repairDateValidator.GetBeforeMinimumDateWarningMessage(parameters.RepairInitiatedDatePropertyKey);
            }
        }
    }
}
