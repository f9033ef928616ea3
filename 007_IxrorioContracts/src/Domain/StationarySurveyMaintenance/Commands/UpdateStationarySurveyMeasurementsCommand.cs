/*
 * Carries a batch update for stationary surveys: per-measurement exclusion flags in one array and
 * survey data in another. The two arrays are independent and nothing here links their entries.
 */
using Ixrorio.Contracts.Domain.StationarySurveyMaintenance.Primitives;
using Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives;

namespace Ixrorio.Contracts.Domain.StationarySurveyMaintenance.Commands
{
    public class UpdateStationarySurveyMeasurementsCommand
    {
        /// <summary>
        /// Task exclusion/inclusion data
        /// </summary>
        public StationarySurveyMeasurementExclusionData[] ExclusionsData { get; set; }

        /// <summary>
        /// Survey data
        /// </summary>
        public StationarySurveyData[] SurveyData { get; set; }
    }
}
