/*
 * Result listing measurement-to-wave-form id pairs as an array, null until a caller assigns it.
 */
using Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Results
{
    public class GetWaveFormToStationaryMeasurmentsQueryResult
    {
        public MeasurementWaveFormIdPair[] Mappings { get; set; }
    }
}
