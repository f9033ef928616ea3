using System;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives
{
    /// <summary>
    /// Id and SnapToMilepostFacilityId carry separate values. Id always holds one, while
    /// SnapToMilepostFacilityId may be null.
    /// </summary>
    public class StationarySurveyData
    {
        /// <summary>
        /// Snap to Facility Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Snap to Point
        /// </summary>
        public long? Point { get; set; }

        /// <summary>
        /// Snap To Alpha (A)
        /// </summary>
        public string Alpha { get; set; }

        /// <summary>
        /// Series Id
        /// </summary>
        public Guid? SeriesId { get; set; }

        /// <summary>
        /// Pipeline Id
        /// </summary>
        public Guid PipelineId { get; set; }

        /// <summary>
        /// Survey Name
        /// </summary>
        public string SurveyName { get; set; }

        /// <summary>
        /// Survey Date
        /// </summary>
        public DateTime SurveyDateTime { get; set; }

        /// <summary>
        /// ROW code
        /// </summary>
        public string ROWCode { get; set; }

        /// <summary>
        /// ROW name
        /// </summary>
        public string ROWName { get; set; }

        /// <summary>
        /// Has this SDL been run?
        /// </summary>
        public bool HasBeenRun { get; set; }

        /// <summary>
        /// Snap To Facility Id
        /// </summary>
        public Guid? SnapToMilepostFacilityId { get; set; }

        /// <summary>
        /// Snap To Facility Name
        /// </summary>
        public string SnapFacilityName { get; set; }

        /// <summary>
        /// Facility location identifier code
        /// </summary>
        public string FacilityLocationFormat { get; set; }

        /// <summary>
        /// Does this SDL have any tie-in'ed wave forms?
        /// </summary>
        public bool HasWaveForms { get; set; }
    }
}
