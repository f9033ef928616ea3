/*
 * Yields warnings for an edited repair found date: later than the initiated date, later than the
 * corrected date, in the future, or before the data-entry minimum. All four rules are tested, and
 * each failure adds its own message in that order. Messages are produced lazily as the caller
 * enumerates.
 */
using System.Collections.Generic;
using Meldemex.Core.Localization;
using Meldemex.Core.Services;
using Ixrorio.Metadata.MetaPropertyServices;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public class RepairFoundDateValidator : IRepairFoundDateValidator
    {
        private readonly IRepairDateValidator _repairDateValidator;

        public RepairFoundDateValidator(IRepairDateValidator repairDateValidator)
        {
            _repairDateValidator = repairDateValidator;
        }

        public IEnumerable<string> Validate(RepairDateValidatorParameters parameters)
        {
            // An unset found date yields nothing.
            if (!parameters.RepairFoundDate.HasValue)
            {
                yield break;
            }

            if (_repairDateValidator.IsEditedDateComesAfter(parameters.RepairFoundDate.Value, parameters.RepairInitiatedDate))
            {
                // Passing isAfter true selects the comes-after wording, with the found caption
                // first and the initiated caption second.
                yield return _repairDateValidator.GetWarningMessage(parameters.RepairFoundDatePropertyKey, parameters.RepairInitiatedDatePropertyKey, true);
            }

            if (_repairDateValidator.IsEditedDateComesAfter(parameters.RepairFoundDate.Value, parameters.RepairCorrectedDate))
            {
                yield return _repairDateValidator.GetWarningMessage(parameters.RepairFoundDatePropertyKey, parameters.RepairCorrectedDatePropertyKey, true);
            }

            // The future and minimum tests need no other date, so they run even when the initiated
            // and corrected dates are unset.
            if (_repairDateValidator.IsFutureDate(parameters.RepairFoundDate.Value))
            {
                yield return _repairDateValidator.GetFutureDateWarningMessage(parameters.RepairFoundDatePropertyKey);
            }
            if (_repairDateValidator.IsBeforeMinimumDate(parameters.RepairFoundDate.Value))
            {
                yield return _repairDateValidator.GetBeforeMinimumDateWarningMessage(parameters.RepairFoundDatePropertyKey);
            }            
        }
    }
}
