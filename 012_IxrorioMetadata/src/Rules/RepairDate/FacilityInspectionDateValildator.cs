/*
 * Checks one facility inspection date against the future and minimum-date rules and returns only
 * the first warning that applies. A future date is reported before an early one. An acceptable
 * date yields an empty message, which ValidDateResult reads as valid.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public class FacilityInspectionDateValildator : IFacilityInspectionDateValildator
    {
        private readonly IRepairDateValidator _repairDateValidator;

        public FacilityInspectionDateValildator(IRepairDateValidator repairDateValidator)
        {
            _repairDateValidator = repairDateValidator;
        }

        public ValidDateResult Validate(MetaPropertyKey propertyKey, DateTime dateTime)
        {

            if (_repairDateValidator.IsFutureDate(dateTime))
            {
                return new ValidDateResult(_repairDateValidator.GetFutureDateWarningMessage(propertyKey));
            }
            if (_repairDateValidator.IsBeforeMinimumDate(dateTime))
            {
                return new ValidDateResult(_repairDateValidator.GetBeforeMinimumDateWarningMessage(propertyKey));    
            }
            return new ValidDateResult(string.Empty);
        }
    }
}
