/*
 * Result exposing wave forms as a sequence, null until assigned.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives
{
    public class GetWaveFormsQueryResult
    {
        public IEnumerable<WaveFormData> WaveForms { get; set; }
    }
}
