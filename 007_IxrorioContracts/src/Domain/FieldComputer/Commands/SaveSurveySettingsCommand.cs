/*
 * Carries one log's survey settings: on/off timing, GPS and chainer options, DCVG begin and end
 * values, calibration dates, device serial numbers and survey identity.
 */
using System;

namespace Ixrorio.Contracts.Domain.FieldComputer.Commands
{
    public class SaveSurveySettingsCommand
    {
        /// <summary>
        /// LogId and IsNativeSurvey are the only non-nullable members and default to Guid.Empty and
        /// false. Every other setting is nullable, so a sender may leave it null.
        /// </summary>
        public Guid LogId { get; set; }
        public decimal? OnTime { get; set; }
        public decimal? OffTime { get; set; }
        public DateTime? SurveyDateTime { get; set; }
        public int? Version { get; set; }
        public string Segment { get; set; }
        public string PipelineId { get; set; }
        public string OnOffMethod { get; set; }
        public string SurveyType { get; set; }
        /// <summary>
        /// Nullable bool, so null is distinct from an explicit false.
        /// </summary>
        public bool? Metric { get; set; }
        public int? GpsOnDelay { get; set; }
        public int? GpsOffDelay { get; set; }
        public bool? GpsStartCycleOn { get; set; }
        public string Technician { get; set; }
        public string Run { get; set; }
        public decimal? ChainerIncrement { get; set; }
        public bool? ChainerRecordsReading { get; set; }
        public decimal? FlagSeparationDistance { get; set; }
        public bool? UseChainer { get; set; }
        public decimal? AutoIncrementValue { get; set; }
        public decimal? FixedModeIncrement { get; set; }
        public string FixedMode { get; set; }
        public decimal? GpsRtSetupTime { get; set; }
        public decimal? GpsRtOnDelay { get; set; }
        public decimal? GpsRtOffDelay { get; set; }
        public decimal? GpsInterval { get; set; }
        public bool? OnOffSynced { get; set; }
        public decimal? HiLoOnDelay { get; set; }
        public decimal? HiLoOffDelay { get; set; }
        public bool? UsesGps { get; set; }
        public bool? UsesTimestamp { get; set; }
        public decimal? DcvgBeginPsOn { get; set; }
        public decimal? DcvgBeginPsOff { get; set; }
        public decimal? DcvgEndPsOn { get; set; }
        public decimal? DcvgEndPsOff { get; set; }
        public decimal? DcvgBeginHalfcellCalibration { get; set; }
        public decimal? DcvgEndHalfcellCalibration { get; set; }
        public bool IsNativeSurvey { get; set; }
        public string FieldComputerSerialNumber { get; set; }
        public string DvmSerialNumber { get; set; }
        public DateTime? DvmCalibrationDateTime { get; set; }
        public DateTime? RefCellCalibrationDateTime { get; set; }
        public string SurveyName { get; set; }
    }
}
