using System;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives
{
    public class SnapToFacilityData
    {
        /// <summary>
        /// Facility Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The code of the type of the facility's row.
        /// </summary>
        public string RowCode { get; set; }


        /// <summary>
        /// Survey A
        /// </summary>
        public string Alpha { get; set; }


        /// <summary>
        /// Survey point
        /// </summary>
        public long? Point { get; set; }

        /// <summary>
        /// Series Id
        /// </summary>
        public Guid? SeriesId { get; set; }

        /// <summary>
        /// Facility Name
        /// </summary>
        public string FacilityName { get; set; }
    }
}
