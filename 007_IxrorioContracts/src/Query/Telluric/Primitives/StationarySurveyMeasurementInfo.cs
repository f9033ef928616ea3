/*
 * One measurement of a stationary survey, linked back by StationarySurveyId. It holds on and off
 * voltages with their times, plus AC on and off voltages. All of these are nullable, so a missing
 * value stays distinct from zero. Excluded marks a measurement set aside, together with who
 * excluded it and when, alongside created and last-update details.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Primitives
{
    public class StationarySurveyMeasurementInfo
    {
        public Guid Id { get; set; }

        public double? ACOffVoltage { get; set; }

        public double? ACOnVoltage { get; set; }

        public DateTime? CreatedDateTime { get; set; }

        public Guid? CreatedUserProfileId { get; set; }

        public bool Excluded { get; set; }

        public Guid? ExcludedByUserProfileId { get; set; }
        public string ExcludedByUser { get; set; }

        public DateTime? ExcludedDateTime { get; set; }

        public DateTime? LastUpdateDateTime { get; set; }

        public Guid? LastUserProfileId { get; set; }

        public DateTime? OffDateTime { get; set; }

        public double? OffVoltage { get; set; }

        public DateTime? OnDateTime { get; set; }

        public double? OnVoltage { get; set; }

        public Guid StationarySurveyId { get; set; }

    }
}
