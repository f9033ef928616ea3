/*
 * Scheduling values for one scheduling type at one facility information record. Every member, the
 * ids included, is nullable, so a payload may carry any subset.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Primatives
{   

    public class SchedulingTypeFacilityLevelSettingsData
    {
        public Guid? Id { get; set; }

        public Guid? SchedulingTypeId { get; set; }

        public Guid? FacilityInformationId { get; set; }

        public Guid? TimeBetweenSurveysId { get; set; }

        /// <summary>
        /// TargetMonth and TargetYear are separate integers rather than one date.
        /// </summary>
        public int? TargetMonth { get; set; }
        public int? TargetYear { get; set; }
        public int? SelectedMethod { get; set; }

        public int? EarlySurveyLimitDays { get; set; }
        public decimal? GracePeriod { get; set; }
        public int? GracePeriodUnit { get; set; }
    }
}
