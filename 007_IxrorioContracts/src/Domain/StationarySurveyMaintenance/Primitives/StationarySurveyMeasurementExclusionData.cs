/*
 * Records whether one measurement is excluded, with an optional time of exclusion and the user
 * profile that excluded it.
 */
using System;

namespace Ixrorio.Contracts.Domain.StationarySurveyMaintenance.Primitives
{
    public class StationarySurveyMeasurementExclusionData
    {
        public Guid Id { get; set; }
        public Boolean Excluded { get; set; }
        public DateTime? ExcludedDateTime { get; set; }
        public Guid? ExcludedByUserProfileId { get; set; }
    }
}
