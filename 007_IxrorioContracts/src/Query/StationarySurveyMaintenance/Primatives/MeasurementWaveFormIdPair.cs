/*
 * Links one measurement id to one wave form id as a mapping row.
 */
using System;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives
{
    public class MeasurementWaveFormIdPair
    {
        public Guid MeasurementId { get; set; }
        public Guid WaveFormId { get; set; }
    }
}
