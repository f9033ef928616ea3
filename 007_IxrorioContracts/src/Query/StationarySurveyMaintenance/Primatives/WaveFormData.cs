/*
 * Defines a wave form header with timestamp, index and stationary survey id, and a separate
 * measurement row holding DC and AC voltage readings with their timestamp.
 */
using System;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives
{
    public class WaveFormData
    {
        public Guid Id { get; set; }
        public DateTime WaveFormDateTime { get; set; }
        public int WaveFormIndex { get; set; }
        public Guid StationarySurveyId { get; set; }
    }


    public class WaveFormMeasurementData
    {
        public Guid Id { get; set; }
        public double DcVoltage { get; set; }
        public DateTime WaveFormMeasurementDateTime { get; set; }
        public double AcVoltage { get; set; }
    }
}
