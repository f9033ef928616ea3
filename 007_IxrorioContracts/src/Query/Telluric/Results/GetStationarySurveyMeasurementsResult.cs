/*
 * Returns a stationary survey's measurements. The constructor sets the array once behind a private
 * setter, while its elements remain changeable.
 */
using Ixrorio.Contracts.Query.Telluric.Primitives;

namespace Ixrorio.Contracts.Query.Telluric.Results
{
    public class GetStationarySurveyMeasurementsResult
    {
        public StationarySurveyMeasurementInfo[] StationarySurveyMeasurements { get; private set; }

        public GetStationarySurveyMeasurementsResult(StationarySurveyMeasurementInfo[] stationarySurveyMeasurements)
        {
            StationarySurveyMeasurements = stationarySurveyMeasurements;
        }
    }
}
