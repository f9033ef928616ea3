/*
 * Result listing stationary survey records as an array, null until a caller assigns it.
 */
using Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Results
{
    public class GetStationarySurveysQueryResult
    {
        public StationarySurveyData[] StationarySurveys { get; set; }
    }
}
