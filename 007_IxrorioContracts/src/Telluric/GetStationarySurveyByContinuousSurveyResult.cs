/*
 * Carries stationary survey info; the constructor keeps the passed array itself, and the private
 * setter prevents replacing it from outside.
 */
using Ixrorio.Contracts.Query.Telluric.Primitives;

namespace Ixrorio.Contracts.Telluric
{
    public class GetStationarySurveyByContinuousSurveyResult
    {
        public StationarySurveyInfo[] StationarySurveys { get; private set; }

        public GetStationarySurveyByContinuousSurveyResult(StationarySurveyInfo[] stationarySurveys)
        {
            StationarySurveys = stationarySurveys;
        }
    }
}
