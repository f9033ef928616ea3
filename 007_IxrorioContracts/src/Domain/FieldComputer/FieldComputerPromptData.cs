/*
 * Models one prompt as mostly raw strings, plus extension methods that classify a prompt by which
 * strings are set and parse its Date and Time text. PageNumber keeps the string Page in step, and
 * PickListAffinity and DateTime derive their values on each read. The date helpers join Date and
 * Time as "MM/dd/yyyy HH:mm:ss" text with optional milliseconds, and a trailing G marks GPS time.
 * Parse failures raise IxrorioException.
 */
using System;
using System.Globalization;
using System.Linq;
using Meldemex.Core.Extensions;
using Newtonsoft.Json;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.FieldComputer
{
    public class FieldComputerPromptData
    {
        /// <summary>
        /// Each prompt built without an id gets a fresh random Guid.
        /// </summary>
        public FieldComputerPromptData() : this(Guid.NewGuid())
        { }

        public FieldComputerPromptData(Guid id)
        {
            Id = id;
        }

        /// <summary>
        /// Get-only, so the id is fixed once the constructor runs.
        /// </summary>
        public Guid Id { get; }
        public Guid FrameId { get; set; }

        public override string ToString()
        {
            // Text form is whatever PromptLocation's own ToString returns.
            return PromptLocation.ToString();
        }

        public int PageNumber
        {
            get { return _pageNumber; }
            // The setter also writes Page, so PageNumber 3 yields Page "3". Setting Page directly
            // does not update PageNumber.
            set
            {
                _pageNumber = value;
                Page = value.ToString();
            }
        }

        private int _pageNumber;
        public PromptLocation PromptLocation { get; set; }

        public string Caption { get; set; }

        public string Value { get; set; }

        public string PreviousValue { get; set; }

        public string DataType { get; set; }

        public string ReadOnlyFlag { get; set; }

        public string MinimumVoltageRange { get; set; }

        public string ShuntFactor { get; set; }

        public string FrameSpecification { get; set; }

        public string Line { get; set; }

        public string Page { get; set; }

        public string SameLine { get; set; }

        public string Alignment { get; set; }

        public string Date { get; set; }

        public string Time { get; set; }

        public string ShuntActualVolts { get; set; }

        public string MinMaxRangeValues { get; set; }

        public string OnOff { get; set; }

        public string PickListName { get; set; }

        public string PsOffset { get; set; }

        public string RequireVoltmeter { get; set; }

        public string SiteNumber { get; set; }

        public string Table { get; set; }

        public string Field { get; set; }

        public string Version { get; set; }

        public string FacId { get; set; }

        public string SubId { get; set; }

        public string PredefinedRepairCodeValue { get; set; }

        public string DueDate { get; set; }

        public string FacilityCode { get; set; }

        public string IspFreq { get; set; }

        public string DuhId { get; set; }

        public string FacilityMaintenanceId { get; set; }

        public string FmtId { get; set; }

        public string FacilityPipelineId { get; set; }

        public string PreviousValueDate { get; set; }

        public string PreviousValueTime { get; set; }

        public string VisibilityExpression { get; set; }

        public string IsRequiredField { get; set; }

        public string OnOffMethod { get; set; }

        public string ShuntVaRating { get; set; }

        public string ShuntRRating { get; set; }

        public string ShuntTag { get; set; }

        public string RecordLatLong { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }
        public string ExpressionCaption { get; set; }

        public int Order { get; set; }

        public string DataLevel { get; set; }

        public string IxrorioFieldNameAffinity { get; set; }

        /// <summary>
        /// Takes the text after the last hyphen: "A-B-C" gives "C", text without a hyphen comes
        /// back whole, and null stays null.
        /// </summary>
        public string PickListAffinity => IxrorioFieldNameAffinity?.Split('-').LastOrDefault();

        /// <summary>
        /// This is not an actual field in the input XML file
        /// </summary>
        public string OnDateTime { get; set; }

        /// <summary>
        /// This is not an actual field in the input XML file
        /// </summary>
        public string OffDateTime { get; set; }

        /// <summary>
        /// This is not an actual field in the input XML file.
        /// It constructs a sensible summary of .Date and .Time
        /// </summary>
        [JsonIgnore]
        public string DateTime { get { return "{0} {1}".FormatWith(Date, Time).Replace("g", "").Trim(); } }

        /// <summary>
        /// Pads each value on the left to a fixed width (35, or 50 for Field) so rows line up. Null
        /// becomes blank, and longer values are not cut.
        /// </summary>
        public string ToDebugString()
        {
            return "Table: {0}, Field: {1}, FacilityCode: {2}, Page: {3}, Caption: {4}, Value: {5}"
                .FormatWith(
                    (Table ?? string.Empty).PadLeft(35, ' '),
                    (Field ?? string.Empty).PadLeft(50, ' '),
                    (FacilityCode ?? string.Empty).PadLeft(35, ' '),
                    (Page ?? string.Empty).PadLeft(35, ' '),
                    (Caption ?? string.Empty).PadLeft(35, ' '),
                    (Value ?? string.Empty).PadLeft(35, ' '));
        }
    }

    /// <summary>
    /// Classification helpers test whether a single string field is set or has an exact value. Date
    /// helpers parse Date plus Time and throw IxrorioException when the text does not match.
    /// </summary>
    public static class FieldComputerPromptDataExtensions
    {
        public static bool IsGpsTime(this FieldComputerPromptData promptData)
        {
            // Case-insensitive, so "12:00:00.000g" and "12:00:00.000G" both count. A null Time
            // throws NullReferenceException.
            return promptData.Time.EndsWith("G", true, CultureInfo.InvariantCulture);
        }

        public static string GetDateTime(this FieldComputerPromptData promptData)
        {
            // Joins the parts with a space, so Date "MM/dd/yyyy" and Time "14:05:09" must together
            // match the exact pattern below. A Time carrying milliseconds or a G suffix fails
            // here.
            var date = "{0} {1}".FormatWith(promptData.Date, promptData.Time);

            if (!DateTime.TryParseExact(
                date,
                "MM/dd/yyyy HH:mm:ss",
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out var utcDate))
            {
                throw new IxrorioException("Cannot parse Date '{0}'", date);
            }

            // Formats with the current culture's default pattern, so the output text varies by
            // machine culture.
            return utcDate.ToString();
        }

        public static string GetDateTimeWithMilliseconds(this FieldComputerPromptData promptData)
        {
            var date = "{0} {1}".FormatWith(promptData.Date, promptData.Time);

            // Tries the millisecond form first and falls back to whole seconds, so both
            // "14:05:09.250" and "14:05:09" as Time are accepted.
            if (!DateTime.TryParseExact(
                date,
                "MM/dd/yyyy HH:mm:ss.fff",
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out var utcDate))
            {
                if (!DateTime.TryParseExact(
                    date,
                    "MM/dd/yyyy HH:mm:ss",
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.None,
                    out utcDate))
                {
                    throw new IxrorioException("Cannot parse Date '{0}'", date);
                }
            }

            // Round-trip "o" format. The parsed value has Unspecified kind, so no offset is
            // appended; a Time of 14:05:09.250 ends in "T14:05:09.2500000".
            return utcDate.ToString("o");
        }

        public static Tuple<bool, string> GetGpsDateTimeWithMilliseconds(this FieldComputerPromptData promptData)
        {
            // Non-GPS times go through GetDateTimeWithMilliseconds and are flagged false in Item1.
            if (!IsGpsTime(promptData))
            {
                return new Tuple<bool, string>(false, GetDateTimeWithMilliseconds(promptData));
            }

            // Strips any trailing g or G before parsing.
            var time = promptData.Time.TrimEnd('g', 'G');
            var dateTime = "{0} {1}".FormatWith(promptData.Date, time);

            // Unlike the non-GPS path, milliseconds are required here: "14:05:09.250G" parses, but
            // "14:05:09G" throws.
            if (!DateTime.TryParseExact(
                dateTime,
                "MM/dd/yyyy HH:mm:ss.fff",
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out var utcDate))
            {
                throw new IxrorioException("Cannot parse Date '{0}'", dateTime);
            }

            // Item1 true marks that the returned value came from a GPS-stamped time.
            return new Tuple<bool, string>(true, utcDate.ToString("o"));
        }

        /// <summary>
        /// Is the field the combination of shunt resistance and shunt volts (and not shunt volts only)
        /// </summary>
        public static bool ShuntResistance(this FieldComputerPromptData reading)
        {
            // Any non-empty ShuntRRating counts, whatever its value.
            return !string.IsNullOrEmpty(reading.ShuntRRating);
        }

        /// <summary>
        /// is the shunt ViRating updated on the field
        /// </summary>
        public static bool ShuntRatingUpdated(this FieldComputerPromptData reading)
        {
            // True whenever ShuntVaRating holds any non-empty text.
            return !string.IsNullOrEmpty(reading.ShuntVaRating);
        }

        /// <summary>
        /// Is the reading recorded using shunt or not for current fields only
        /// </summary>
        public static bool RecordedUsingShunt(this FieldComputerPromptData reading)
        {
            // All three must hold. Only the exact string "0" counts as no shunt factor, so "0.0"
            // still passes as recorded using a shunt.
            return
                !string.IsNullOrEmpty(reading.ShuntFactor) &&
                reading.ShuntFactor != "0" &&
                !string.IsNullOrEmpty(reading.ShuntActualVolts);
        }

        /// <summary>
        /// Is the reading recorded manually for current fields only
        /// </summary>
        public static bool CurrentRecordedManually(this FieldComputerPromptData reading)
        {
            // Exact complement of RecordedUsingShunt, so every reading is one or the other.
            return !RecordedUsingShunt(reading);
        }

        /// <summary>
        /// Is the field a current field
        /// </summary>
        public static bool IsCurrentField(this FieldComputerPromptData reading)
        {
            // A non-empty ShuntTag alone marks a current field.
            return !string.IsNullOrEmpty(reading.ShuntTag);
        }

        /// <summary>
        /// Is the field a gathering line activity type field
        /// </summary>
        public static bool IsGlatField(this FieldComputerPromptData reading)
        {
            // Ordinal, case-sensitive match, so "glat" does not qualify.
            return reading.DataType == "GLAT";
        }

        /// <summary>
        /// Is the field an image field
        /// </summary>
        public static bool IsImageField(this FieldComputerPromptData reading)
        {
            // Exact, case-sensitive match on "IMG".
            return reading.DataType == "IMG";
        }

        /// <summary>
        /// Is the field a Logic field
        /// </summary>
        public static bool IsLogicField(this FieldComputerPromptData reading)
        {
            // Exact, case-sensitive match on "L".
            return reading.DataType == "L";
        }

        /// <summary>
        /// Is the field a picklist field
        /// </summary>
        public static bool IsPickListField(this FieldComputerPromptData reading)
        {
            // Any non-empty PickListName marks a pick-list field.
            return !string.IsNullOrEmpty(reading.PickListName);
        }

        /// <summary>
        /// Is the field a predefined repair code field
        /// </summary>
        public static bool IsPredefinedRepairCode(this FieldComputerPromptData reading)
        {
            // Any non-empty PredefinedRepairCodeValue marks a repair-code field.
            return !string.IsNullOrEmpty(reading.PredefinedRepairCodeValue);
        }

        public static MetaPropertyKey GetMetaPropertyKey(this FieldComputerPromptData reading)
        {
            // Builds the key even when Table or Field is null and passes those nulls on.
            return new MetaPropertyKey(new MetaParentKey(reading.Table), reading.Field);
        }
        public static MetaPropertyKey MetaPropertyKey(this FieldComputerPromptData f)
        {
            // Unlike GetMetaPropertyKey, returns null instead of building a key when either part
            // is missing.
            if (f.Table == null || f.Field == null)
                return null;

            return new MetaPropertyKey(new MetaParentKey(f.Table), f.Field);
        }

    }
}
