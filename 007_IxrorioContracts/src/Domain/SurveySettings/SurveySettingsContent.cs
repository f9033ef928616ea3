/*
 * Holds the full set of settings for one survey, covering on/off cycle timing, GPS, chainer and
 * increment options, Dcvg calibration values, equipment serial numbers and calibration dates. Most
 * values are nullable, so a missing setting stays distinct from zero or false.
 */
using System;

namespace Ixrorio.Contracts.Domain.SurveySettings
{
    public class SurveySettingsContent
    {
        /// <summary>
        /// SecondsOn and SecondsOff are non-nullable decimals, so they read 0 when unset, unlike
        /// the other numeric settings.
        /// </summary>
        public decimal SecondsOn
        {
            get; set;
        }

        public decimal SecondsOff
        {
            get; set;
        }

        public DateTime? SurveyDateTime
        {
            get; set;
        }

        /// <summary>
        /// Version is a nullable int, so a missing version stays null rather than reading 0.
        /// </summary>
        public int? Version { get; set; }
        public string Segment { get; set; }
        /// <summary>
        /// The pipeline id is held as a string, not a Guid, so no format is enforced here.
        /// </summary>
        public string PipelineId { get; set; }
        public string OnOffMethod { get; set; }
        public string SurveyType { get; set; }
        /// <summary>
        /// Metric is a nullable bool, so an unknown unit system stays distinct from false.
        /// </summary>
        public bool? Metric { get; set; }
        public int? GpsOnDelay { get; set; }
        public int? GpsOffDelay { get; set; }
        public bool? GpsStartCycleOn { get; set; }
        public string Technician { get; set; }
        public string Run { get; set; }
        /// <summary>
        /// The chainer settings are nullable decimals and bools, so each one can be left unset
        /// independently.
        /// </summary>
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
        public string Comments { get; set; }
        /// <summary>
        /// The Dcvg begin and end values are separate nullable decimals, so any of them may be
        /// missing while the others are present.
        /// </summary>
        public decimal? DcvgBeginPsOn { get; set; }
        public decimal? DcvgBeginPsOff { get; set; }
        public decimal? DcvgEndPsOn { get; set; }
        public decimal? DcvgEndPsOff { get; set; }
        public decimal? DcvgBeginHalfcellCalibration { get; set; }
        public decimal? DcvgEndHalfcellCalibration { get; set; }
        /// <summary>
        /// IsNativeSurvey is nullable, so null here means unknown rather than false.
        /// </summary>
        public bool? IsNativeSurvey { get; set; }
        public string FieldComputerSerialNumber { get; set; }
        public string DvmSerialNumber { get; set; }
        /// <summary>
        /// Both calibration dates are nullable DateTimes and are left null when no date was
        /// recorded.
        /// </summary>
        public DateTime? DvmCalibrationDateTime { get; set; }
        public DateTime? RefCellCalibrationDateTime { get; set; }
        public string SurveyName { get; set; }
    }
}
