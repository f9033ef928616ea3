/*
 * Returns a stationary survey's measurements for compensation. The constructor sets the array once
 * behind a private setter, yet its elements stay changeable.
 */
using Ixrorio.Contracts.Query.Telluric.Primitives;

namespace Ixrorio.Contracts.Query.Telluric.Results
{
    public class GetStationarySurveyMeasurementsForCompResult
    {
        public StationarySurveyMeasurementInfo[] StationarySurveyMeasurements { get; private set; }

        public GetStationarySurveyMeasurementsForCompResult(StationarySurveyMeasurementInfo[] stationarySurveyMeasurements)
        {
            StationarySurveyMeasurements = stationarySurveyMeasurements;
        }
    }
}
