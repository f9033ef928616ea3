/*
 * Result listing wave form measurement rows as an array, null until assigned.
 */
using Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Results
{
    public class GetWaveFormDataQueryResult
    {
        public WaveFormMeasurementData[] Measurements { get; set; }
    }
}
