/*
 * Returns stationary surveys for the requested dates; the array reference is fixed at
 * construction, but its items are not.
 */
using Ixrorio.Contracts.Query.Telluric.Primitives;

namespace Ixrorio.Contracts.Query.Telluric.Results
{
    public class GetStationarySurveysByDateResult
    {
        public StationarySurveyInfo[] StationarySurveys { get; private set; }
        public GetStationarySurveysByDateResult(StationarySurveyInfo[] stationarySurveys)
        {
            StationarySurveys = stationarySurveys;
        }
    }
}
