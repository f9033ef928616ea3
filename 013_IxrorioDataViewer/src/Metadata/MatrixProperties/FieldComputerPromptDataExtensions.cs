using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Core;
using Ixrorio.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata.MatrixProperties {
    /// <summary>
    /// Helpers that read field-computer prompt data and map a data version to table and field
    /// names. Version 7 has its own names; every other value, including 0 and -1, falls through to
    /// the newer names.
    /// </summary>
    public static class FieldComputerPromptDataExtensions {
        private const string IxrorioTemplateCaptionPrefix = "IXRORIOTemplate - ";
        private const string IxrorioNewSiteCaptionPrefix = "New ";

        /// <summary>
        /// Data types treated as voltmeter readings by IsVoltmeter; the match is exact and
        /// case-sensitive.
        /// </summary>
        private static readonly string[] DataTypesToConsider = {
            "S1", "S2", "D1", "D2", "V1", "V2", "A1", "A2", "FMT_MIN", "FMT_MAX", "FMT_AVG"
        };

        public static int? GetPromptIndexFromExpressionCaption(this FieldComputerPromptData promptData) {
            // PIPELINE: Millage -1 or PIPELINE: Millage
            if (string.IsNullOrEmpty(promptData.ExpressionCaption) ||
                !promptData.ExpressionCaption.Contains("-")) {
                return null;
            }
            var index = 0;
            // Only the text between the first and second hyphen is parsed, so "PIPELINE: Millage
            // -1" yields 1. A caption with more hyphens, or a space after the hyphen that
            // int.TryParse rejects, returns null.
            string indexAsString = promptData.ExpressionCaption.Split(new[] {'-'})[1];
            if (string.IsNullOrEmpty(indexAsString) || !int.TryParse(indexAsString, out index)) {
                return null;
            }

            return index;
        }

        public static bool IsGpsTime(this FieldComputerPromptData promptData) {
            // The check ignores case, so "12:00:00g" and "12:00:00G" both count as GPS time. A
            // null Time throws here.
            return promptData.Time.EndsWith("G", true, CultureInfo.InvariantCulture);
        }

        public static string GetDateTime(this FieldComputerPromptData promptData) {
            // Date must be MM/dd/yyyy and Time HH:mm:ss with no fractional part; a time with
            // milliseconds fails this parse and throws.
            string dateTimeAsString = "{0} {1}".FormatWith(promptData.Date, promptData.Time);
            DateTime readingDateTime;
            if (
                !DateTime.TryParseExact(dateTimeAsString, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture,
                    DateTimeStyles.None, out readingDateTime)) {
                throw new IxrorioException("Cannot parse Date '{0}'", dateTimeAsString);
            }
            // The result uses the current culture's default format, so the same reading can render
            // differently on different machines.
            return readingDateTime.ToString();
        }

        public static string GetDateTimeWithMilliseconds(this FieldComputerPromptData promptData) {
            string dateTimeAsString = "{0} {1}".FormatWith(promptData.Date, promptData.Time);
            DateTime readingDateTime;
            // Milliseconds are tried first, and whole seconds are the fallback, so both
            // "08:15:30.250" and "08:15:30" are accepted.
            bool isParsed = DateTime.TryParseExact(dateTimeAsString, "MM/dd/yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture,
                DateTimeStyles.None, out readingDateTime);
            if (!isParsed) {
                isParsed = 
                    DateTime.TryParseExact(dateTimeAsString, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture,
                        DateTimeStyles.None, out readingDateTime);
            }
            if (!isParsed) {
                throw new IxrorioException("Cannot parse Date '{0}'", dateTimeAsString);
            }
            // Round-trip format, e.g. "2019-03-04T08:15:30.2500000"; the Kind is Unspecified, so
            // no offset is appended.
            return readingDateTime.ToString("o");
        }

        /// <summary>
        /// Item1 says whether the time carried the GPS marker. Item2 is the round-trip date string
        /// for either case.
        /// </summary>
        public static Tuple<bool, string> GetGpsDateTimeWithMilliseconds(this FieldComputerPromptData promptData) {
            if (!promptData.IsGpsTime()) {
                return new Tuple<bool, string>(false, promptData.GetDateTimeWithMilliseconds());
            }

            // Time.TrimEnd removes all trailing 'g' or 'G' characters
            string gpsTime = promptData.Time.TrimEnd('g','G');
            string dateTimeAsString = "{0} {1}".FormatWith(promptData.Date, gpsTime);
            DateTime readingDateTime;
            if (
                !DateTime.TryParseExact(dateTimeAsString, "MM/dd/yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture,
                    DateTimeStyles.None, out readingDateTime)) {
                throw new IxrorioException("Cannot parse Date '{0}'", dateTimeAsString);
            }
            return new Tuple<bool, string>(true, readingDateTime.ToString("o"));
        }

        public static string GetFacilityNameFromTemplate(this FieldComputerPromptData prompt) {
            // Replace removes the prefix wherever it appears in the caption, not only at the
            // start.
            return prompt.Caption.NullOrEmpty() || !prompt.Caption.Contains(IxrorioTemplateCaptionPrefix)
                       ? prompt.Caption
                       : prompt.Caption.Replace(IxrorioTemplateCaptionPrefix, string.Empty);
        }

        public static string GetFacilityNameFromNewSite(this FieldComputerPromptData prompt) {
            if (prompt.Caption.NullOrEmpty() || !prompt.Caption.Contains(IxrorioNewSiteCaptionPrefix)) {
                return null;
            }
            // After "New " is removed, the last space-separated word is dropped. "New Valve 12 A"
            // gives "Valve 12", and a single remaining word gives an empty string.
            var assetIdArray = prompt.Caption.Replace(IxrorioNewSiteCaptionPrefix, string.Empty).Split(' ').ToList();
            var assetId = assetIdArray.Take(assetIdArray.Count - 1).Join(" ");
            return assetId;
        }

        public static bool ShuntResistance(this FieldComputerPromptData reading) {
            return !string.IsNullOrEmpty(reading.ShuntRRating);
        }

        public static bool ShuntRatingUpdated(this FieldComputerPromptData reading) {
            return !string.IsNullOrEmpty(reading.ShuntVaRating);
        }

        public static bool RecordedUsingShunt(this FieldComputerPromptData reading) {
            // A shunt factor of exactly "0" means no shunt was used; "0.0" still counts as
            // shunt-recorded.
            return !string.IsNullOrEmpty(reading.ShuntFactor) && reading.ShuntFactor != "0" && !string.IsNullOrEmpty(reading.ShuntActualVolts);
        }

        public static bool CurrentRecordedManually(this FieldComputerPromptData reading) {
            return !reading.RecordedUsingShunt();
        }

        public static bool IsVoltmeter(this FieldComputerPromptData reading) {
            return DataTypesToConsider.Contains(reading.DataType);
        }

        public static bool IsCurrentField(this FieldComputerPromptData reading) {
            return !string.IsNullOrEmpty(reading.ShuntTag);
        }

        public static bool IsGlatField(this FieldComputerPromptData reading) {
            return reading.DataType == "GLAT";
        }

        public static bool IsLogicField(this FieldComputerPromptData reading) {
            return reading.DataType == "L";
        }

        public static bool IsPickListField(this FieldComputerPromptData reading) {
            return !string.IsNullOrEmpty(reading.PickListName);
        }

        public static bool IsMilepostFieldComputerPromptData(this FieldComputerPromptData promptData) {
            // A null or incomplete prompt is never a milepost, so callers can pass unchecked
            // items.
            if (promptData == null || string.IsNullOrEmpty(promptData.Table) || string.IsNullOrEmpty(promptData.Field)) {
                return false;
            }

            // The version comes from each prompt's own Version string, not from its frame.
            int version = GetVersion(promptData.Version);
            var table = GetFacilityPipelineTableName(version);
            var field = GetFacilityPipelineMilepostFieldName(version);

            return promptData.Table == table && promptData.Field == field;
        }

        public static string ToDebugString(this IEnumerable<FieldComputerPromptData> promptDatas) {
            return promptDatas.Select(f => "\n" + f.ToDebugString()).Aggregate(string.Empty, (current, frameData) => current + frameData);
        }

        public static int GetVersion(this FieldComputerPromptData[] readings) {
            if (readings == null || readings.Length < 1) {
                // The array overload returns -1 for null or empty input, while the frame overload
                // below returns 0.
                return -1;
            }
            // Only the first reading decides the version for the whole array.
            return readings.FirstOrDefault().GetVersion();
        }

        public static int GetVersion(this FieldComputerPromptData reading) {
            if (reading == null ||
                (string.IsNullOrEmpty(reading.Version))) {
                return -1;
            }
            return GetVersion(reading.Version);
        }

        public static int GetVersion(string version) {
            // A non-numeric version returns 0, not this -1 seed. Both map to the newer, non-7
            // names.
            int parsedVersion = -1;
            if (!int.TryParse(version, out parsedVersion)) {
                return 0;
            }

            return parsedVersion;
        }

        public static string GetFacilityCode(this IEnumerable<FieldComputerPromptData> frameDatas) {
            // Count() enumerates the whole sequence just to test emptiness.
            if (frameDatas == null || frameDatas.Count() < 1) {
                return null;
            }
            var firstFrameData = frameDatas.FirstOrDefault(fd => fd != null);
            if (firstFrameData == null) {
                return null;
            }
            return firstFrameData.FacilityCode;
        }

        public static FieldComputerPromptData GetMilepostPromptData(this IEnumerable<FieldComputerPromptData> frameDatas) {
            if (frameDatas == null || frameDatas.Count() < 1) {
                return null;
            }
            // A null first element throws here, even though GetFacilityCode skips null elements.
            int version = GetVersion(frameDatas.FirstOrDefault().Version);
            var table = GetFacilityPipelineTableName(version);
            var field = GetFacilityPipelineMilepostFieldName(version);
            return GetFieldComputerPromptDataByTableAndField(frameDatas, table, field);
        }

        public static FieldComputerPromptData GetRowCodeAndPipePromptData(this IEnumerable<FieldComputerPromptData> frameDatas) {
            if (frameDatas == null || frameDatas.Count() < 1) {
                return null;
            }
            int version = GetVersion(frameDatas.FirstOrDefault().Version);
            var table = GetFacilityPipelineTableName(version);
            var field = GetFacilityPipelineIdFieldName(version);
            return GetFieldComputerPromptDataByTableAndField(frameDatas, table, field);
        }

        /// <summary>
        /// Looks up the existing repair-found-date prompt using the version of the first prompt.
        /// </summary>
        public static FieldComputerPromptData GetRepairFoundDatePromptData(this IEnumerable<FieldComputerPromptData> frameDatas) {
            if (frameDatas == null || !frameDatas.Any()) {
                return null;
            }
            int version = GetVersion(frameDatas.FirstOrDefault().Version);
            var table = GetFacilityMaintenanceTableName(version);
            var field = GetFacilityMaintenanceRepairFoundDateFieldName(version);
            return GetFieldComputerPromptDataByTableAndField(frameDatas, table, field);
        }

        /// <summary>
        /// Creating synthetic field prompt data for Facility Maintenance.
        /// </summary>
        /// <param name="version">FieldComputerFrame version; used to get table and field names.</param>
        /// <param name="pageNumber">The page number. This should be set to the page number of the corresponding <see cref="FieldComputerPromptData"/> object.</param>
        /// <param name="frameDate">Can be null.</param>
        public static FieldComputerPromptData GetFacilityMaintenanceRepairFoundDatePromptData(int version, int pageNumber, string facilityCode, string frameDate) {
            var table = GetFacilityMaintenanceTableName(version);
            var field = GetFacilityMaintenanceRepairFoundDateFieldName(version);
            // Read-only and not required, so the synthetic entry is shown but cannot be edited or
            // block validation.
            return new FieldComputerPromptData {
                Caption = "Repair Found Date",
                DataType = "C(250)",
                ExpressionCaption = "Repair Found Date",
                FacilityCode = facilityCode,
                Field = field,
                IsRequiredField = "N",
                Table = table,
                Page = pageNumber.ToString(),
                PageNumber = pageNumber,
                ReadOnlyFlag = "Y",
                Value = frameDate,
                Version = version.ToString()
            };
        }

        /// <summary>
        /// Creating synthetic field prompt data for Facility Inspection.
        /// </summary>
        /// <param name="version">FieldComputerFrame version; used to get table and field names.</param>
        /// <param name="pageNumber">The page number. This should be set to the page number of the corresponding <see cref="FieldComputerPromptData"/> object.</param>
        /// <param name="frameDateTime">Can be null.</param>
        public static FieldComputerPromptData GetFacilityInspectionDatePromptData(int version, int pageNumber, string facilityCode, string frameDateTime) {
            var table = GetFacilityInspectionTableName(version);
            var field = GetFacilityInspectionDateFieldName(version);
            // Same shape as the repair-found-date entry, but it targets the inspection table and
            // holds a date/time.
            return new FieldComputerPromptData {
                Caption = "Inspection Date/Time",
                DataType = "C(250)",
                ExpressionCaption = "Inspection Date/Time",
                FacilityCode = facilityCode,
                Field = field,
                IsRequiredField = "N",
                Table = table,
                Page = pageNumber.ToString(),
                PageNumber = pageNumber,
                ReadOnlyFlag = "Y",
                Value = frameDateTime,
                Version = version.ToString()
            };
        }

        public static bool ContainsModifiedMaintenanceReadings(this FieldComputerFrame frame, int? pageNumber = null) {
            int version = frame.Version;
            string maintenanceSuffix = GetMaintenanceTableNameComponent(version);
            string facilityMaintenanceRepairFoundDateFieldName = GetFacilityMaintenanceRepairFoundDateFieldName(version);

            // The maintenance repair-found-date field is excluded, so synthetic entries never mark
            // a frame as modified. A null Table throws here.
            return frame.FrameData.Any(x =>
                (!pageNumber.HasValue || x.PageNumber == pageNumber) &&
                x.Table.Contains(maintenanceSuffix) &&
                x.Field != facilityMaintenanceRepairFoundDateFieldName &&
                x.DateTime.IsNotEmpty());
        }

        public static bool PageContainsModifiedInspectionReadings(this FieldComputerFrame frame, int? pageNumber = null) {
            string inspectionSuffix = GetInspectionTableNameComponent(frame.Version);
            // Only this check guards against a null Table; IsReadingsModified and
            // IsMaintenanceModified would throw on it.
            return frame.FrameData
                .Where(x => !pageNumber.HasValue || x.PageNumber == pageNumber)
                .Any(x => x.Table != null
                          && x.Table.EndsWith(inspectionSuffix)
                          && x.DateTime.IsNotEmpty());
        }

        public static bool IsReadingsModified(this FieldComputerFrame frame) {
            string inspectionSuffix = GetInspectionTableNameComponent(frame.Version);
            return frame.FrameData.Any(x => x.Table.EndsWith(inspectionSuffix) && x.DateTime.IsNotEmpty());
        }

        public static bool IsMaintenanceModified(this FieldComputerFrame frame) {
            string maintenanceSuffix = GetMaintenanceTableNameComponent(frame.Version);
            return frame.FrameData.Any(x => x.Table.EndsWith(maintenanceSuffix) && x.DateTime.IsNotEmpty());
        }

        // Expand current frame: Insert "Inspection Date/Time" record for every "PIPELINE: Mileage" record.
        public static void ExpandToIncludeInspectionDate(this IEnumerable<FieldComputerFrame> frames) {
            if (frames == null) {
                return;
            }

            // An array is reused as is; any other sequence is enumerated once into a new array.
            var framesArray = frames as FieldComputerFrame[] ?? frames.ToArray();
            // Every frame uses the first frame's version, even if later frames differ.
            int version = framesArray.GetVersion();
            var table = GetFacilityInspectionTableName(version);
            var field = GetFacilityInspectionDateFieldName(version);
            // A frame saved with its inspection dates (a reopened DVA) is not expanded again.
            foreach (var frame in framesArray.Where(f => f.FrameData.GetFieldComputerPromptDataByTableAndField(table, field) == null)) {
                // ToArray snapshots the milepost records because InsertPromptData changes
                // FrameData during the loop.
                foreach (var milepostYRecord in frame.FrameData.Where(fd => fd.IsMilepostFieldComputerPromptData()).ToArray()) {
                    // The frame time is used only when that milepost's page has modified
                    // inspection readings; otherwise the value stays null.
                    string frameDateTime = frame.PageContainsModifiedInspectionReadings(milepostYRecord.PageNumber) ? frame.DateTime : null;
                    var inspectionDateYRecord = GetFacilityInspectionDatePromptData(
                        version,
                        frameDateTime != null ? 1 : milepostYRecord.PageNumber,
                        frame.FacilityCode,
                        frameDateTime);

                    // With a date, the entry goes to index 0 on page 1. Without one, it goes right
                    // after the milepost record on the milepost's page.
                    frame.InsertPromptData(
                        inspectionDateYRecord,
                        frameDateTime != null ? 0 : frame.FrameData.IndexOf(milepostYRecord) + 1);
                }
            }
        }

        // Expand history frame: Insert "Inspection Date/Time" record after every "PIPELINE: Mileage" record.
        public static void ExpandHistoryToIncludeInspectionDate(this IEnumerable<FieldComputerFrame> frames) {
            if (frames == null) {
                return;
            }

            var framesArray = frames as FieldComputerFrame[] ?? frames.ToArray();
            int version = framesArray.GetVersion();
            foreach (var frame in framesArray) {
                foreach (var milepostYRecord in frame.FrameData.Where(fd => fd.IsMilepostFieldComputerPromptData()).ToArray()) {
                    // History frames always take the frame time, whether or not any readings were
                    // modified.
                    string frameDateTime = frame.DateTime;

                    var inspectionDateYRecord = GetFacilityInspectionDatePromptData(version,
                        milepostYRecord.PageNumber,
                        frame.FacilityCode,
                        frameDateTime);

                    // IndexOf is recomputed after each insert, so earlier insertions do not shift
                    // this position wrongly.
                    frame.InsertPromptData(inspectionDateYRecord, frame.FrameData.IndexOf(milepostYRecord) + 1);
                }
            }
        }

        public static void ExpandToIncludeRepairFoundDate(this IEnumerable<FieldComputerFrame> frames) {
            if (frames == null) {
                return;
            }

            var framesArray = frames as FieldComputerFrame[] ?? frames.ToArray();
            if (!framesArray.Any()) {
                return;
            }

            int version = framesArray.GetVersion();
            string maintenanceSuffix = GetMaintenanceTableNameComponent(version);
            string repairFoundDateField = GetFacilityMaintenanceRepairFoundDateFieldName(version);
            foreach (var frame in framesArray) {
                // Each distinct page that has a maintenance prompt gets exactly one
                // repair-found-date entry, unless it holds one already (a reopened DVA).
                var pageNumbers = frame.FrameData.Select(fd => fd.PageNumber).Distinct().ToArray();

                for (int index = 0; index < pageNumbers.Length; index++) {
                    int pageNumber = pageNumbers[index];

                    var promptData = frame.FrameData.FirstOrDefault(fd => fd.PageNumber == pageNumber && fd.Table.Contains(maintenanceSuffix));
                    if (promptData == null || frame.FrameData.Any(fd => fd.PageNumber == pageNumber && fd.Field == repairFoundDateField)) {
                        continue;
                    }

                    // if maintenance readings were modified, put "frame.Date", else leave the date empty
                    string frameDate = frame.ContainsModifiedMaintenanceReadings(pageNumber) ? frame.Date : null;
                    var repairDateYRecord = GetFacilityMaintenanceRepairFoundDatePromptData(version, pageNumber, frame.FacilityCode, frameDate);

                    // The entry goes before the page's first maintenance prompt, pushing that
                    // prompt down one position.
                    frame.InsertPromptData(repairDateYRecord,
                        frame.FrameData.IndexOf(promptData));
                }
            }
        }

        public static int GetVersion(this IEnumerable<FieldComputerFrame> frames) {
            if (frames == null) {
                // Returns 0 for null or empty input, which GetVersion maps to the newer names.
                return 0;
            }
            var firstFrame = frames.FirstOrDefault();
            if (firstFrame == null) {
                return 0;
            }
            return firstFrame.Version;
        }

        private static FieldComputerPromptData GetFieldComputerPromptDataByTableAndField(this IEnumerable<FieldComputerPromptData> frameDatas,
            string table, string field) {
            // Only the first match is returned, and both names must match exactly, case included.
            return frameDatas.FirstOrDefault(fd => fd.Table == table && fd.Field == field);
        }

        #region Names

        /// <summary>
        /// Gets the name of the facility pipeline table.
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        /// <returns>Facility pipeline table name.</returns>
        public static string GetFacilityPipelineTableName(this int version) {
            switch (version) {
                case 7: return "facility";
                case 8: return "Facility_Pipeline";
                // Version 8 and the default return different names here, so only 7 and 8 are named
                // explicitly.
                default: return "facility";
            }
        }

        /// <summary>
        /// Gets the name of the facility maintenance table.
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        /// <returns>Facility maintenance table name.</returns>
        public static string GetFacilityMaintenanceTableName(this int version) {
            switch (version) {
                case 7: return "facmaint";
                default: return "FacilityMaintenance";
            }
        }

        /// <summary>
        /// Gets the name of the facility inspection table.
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        /// <returns>Facility inspection table name.</returns>
        public static string GetFacilityInspectionTableName(int version) {
            switch (version) {
                case 7: return "facinsp";
                default: return "FacilityInspection";
            }
        }

        /// <summary>
        /// <para>Gets the table suffix of the info table.</para>
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        /// <returns>Info table name suffix.</returns>
        public static string GetInfoTableNameComponent(this int version) {
            switch (version) {
                case 7: return "info";
                default: return "Information";
            }
        }

        /// <summary>
        /// <para>Gets the table suffix of the facility type tables.</para>
        /// <para>e.g. in 7.0: "fac"; in 7.5: "Facility"</para> 
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        /// <returns>Facility type table name suffix.</returns>
        public static string GetFacilityTableNameComponent(this int version) {
            switch (version) {
                case 7: return "fac";
                default: return "Facility";
            }
        }

        /// <summary>
        /// Gets the table suffix of the inspection tables.
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        /// <returns>Inspection table name suffix.</returns>
        public static string GetInspectionTableNameComponent(this int version) {
            switch (version) {
                case 7: return "insp";
                default: return "Inspection";
            }
        }

        /// <summary>
        /// Gets the table suffix of the maintenance tables.
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        /// <returns>Maintenance table name suffix.</returns>
        public static string GetMaintenanceTableNameComponent(this int version) {
            switch (version) {
                case 7: return "maint";
                default: return "Maintenance";
            }
        }

        /// <summary>
        /// <para>Gets the table suffix of the Pipeline and Pipeline Appurtenance tables.</para>
        /// <para>e.g. in 7.0: "component"; in 7.5: "Pipeline"</para> 
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        /// <returns>Pipeline table name suffix.</returns>
        public static string GetPipelineTableNameComponent(this int version) {
            switch (version) {
                case 7: return "component";
                default: return "Pipeline";
            }
        }

        /// <summary>
        /// <para>Gets the table suffix of the Pipeline Right of Way table.</para>
        /// <para>e.g. in 7.0: "systems"; in 7.5: "RightOfWay"</para> 
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        /// <returns>Table name suffix.</returns>
        public static string GetRightOfWayTableNameCmponent(this int version) {
            switch (version) {
                case 7: return "systems";
                default: return "RightOfWay";
            }
        }

        /// <summary>
        /// <para>Gets the name of the field holding milepost value in the FacilityPipeline table.</para>
        /// <para>e.g. in 7.0: "facmpost"; in 7.5: "Facility_PipelineMilepost"</para> 
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        /// <returns>Name of the column holding milepost in the Facility_Pipeline table.</returns>
        public static string GetFacilityPipelineMilepostFieldName(int version) {
            switch (version) {
                case 7: return "facmpost";
                default: return "Facility_PipelineMilepost";
            }
        }

        /// <summary>
        /// <para>Gets the name of the field holding query (row code) value in the FacilityPipeline table.</para>
        /// <para>e.g. in 7.0: "faccomid"; in 7.5: "PipelineId"</para> 
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        public static string GetFacilityPipelineIdFieldName(int version) {
            switch (version) {
                case 7: return "faccomid";
                default: return "PipelineId";
            }
        }

        /// <summary>
        /// <para>Gets the name of the field holding the date value in the FacilityInspection table.</para>
        /// <para>e.g. in 7.0: "finsdate"; in 7.5: "FacilityInspectionDate"</para> 
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        public static string GetFacilityInspectionDateFieldName(int version) {
            switch (version) {
                case 7: return "finsdate";
                default: return "FacilityInspectionDate";
            }
        }

        /// <summary>
        /// <para>Gets the name of the field holding the Repair Found Date/Time value in the FacilityMaintenance table.</para>
        /// <para>e.g. in 7.0: "fmtdate"; in 7.5: "FacilityMaintenanceRepairFoundDateTime"</para> 
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        public static string GetFacilityMaintenanceRepairFoundDateFieldName(int version) {
            switch (version) {
                case 7: return "fmtdate";
                default: return "FacilityMaintenanceRepairFoundDateTime";
            }
        }

        /// <summary>
        /// <para>Gets the name of the field holding the Repair Corrected Date/Time value in the FacilityMaintenance table.</para>
        /// <para>e.g. in 7.0: "fmtcorrect"; in 7.5: "FacilityMaintenanceRepairCorrectedDateTime"</para> 
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        public static string GetFacilityMaintenanceRepairCorrectedDateTimeFieldName(int version) {
            switch (version) {
                case 7: return "fmtcorrect";
                default: return "FacilityMaintenanceRepairCorrectedDateTime";
            }
        }

        /// <summary>
        /// <para>Gets the name of the field holding the Repair Initiated Date/Time value in the FacilityMaintenance table.</para>
        /// <para>e.g. in 7.0: "fmtaction"; in 7.5: "FacilityMaintenanceRepairInitiatedDateTime"</para> 
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        public static string GetFacilityMaintenanceRepairInitiatedDateTimeFieldName(int version) {
            switch (version) {
                case 7: return "fmtaction";
                default: return "FacilityMaintenanceRepairInitiatedDateTime";
            }
        }

        /// <summary>
        /// <para>Gets the name of the field holding the Series ID value in the FacilityPipeline table.</para>
        /// <para>e.g. in 7.0: "popserid"; in 7.5: "SeriesId"</para> 
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        public static string GetFacilityPipelineSeriesIdFieldName(int version) {
            switch (version) {
                case 7: return "popserid";
                default: return "SeriesId";
            }
        }

        /// <summary>
        /// Gets the <see cref="MetaPropertyKey"/> instance to reference the meta data property that holds the Repair Corrected Date/Time value in the FacilityMaintenance table.
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        public static MetaPropertyKey GetFacilityMaintenanceRepairCorrectedDateTimeMetaPropertyKey(this int version) {
            var table = GetFacilityMaintenanceTableName(version);
            var field = GetFacilityMaintenanceRepairCorrectedDateTimeFieldName(version);
            return FieldComputerPromptDataExtensions.GetMetaPropertyKey(table, field);
        }

        /// <summary>
        /// Gets the <see cref="MetaPropertyKey"/> instance to reference the meta data property that holds the Repair Initiated Date/Time value in the FacilityMaintenance table.
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        public static MetaPropertyKey GetFacilityMaintenanceRepairInitiatedDateTimeMetaPropertyKey(this int version) {
            var table = GetFacilityMaintenanceTableName(version);
            var field = GetFacilityMaintenanceRepairInitiatedDateTimeFieldName(version);
            return FieldComputerPromptDataExtensions.GetMetaPropertyKey(table, field);
        }

        /// <summary>
        /// Gets the <see cref="MetaPropertyKey"/> instance to reference the meta data property that holds the Series ID value in the FacilityPipeline table.
        /// </summary>
        /// <param name="version">Game Sidewinder version 7 or above. The possible values are version 7.0 (7) and 7.5 (8).</param>
        public static MetaPropertyKey GetFacilityPipelineSeriesIdMetaPropertyKey(int version) {
            var table = GetFacilityPipelineTableName(version);
            var field = GetFacilityPipelineSeriesIdFieldName(version);
            return FieldComputerPromptDataExtensions.GetMetaPropertyKey(table, field);
        }

        public static MetaPropertyKey GetMetaPropertyKey(this FieldComputerPromptData reading) {
            // A null Table or Field is passed to the key constructor as is.
            return new MetaPropertyKey(new MetaParentKey(reading.Table), reading.Field);
        }

        public static MetaPropertyKey GetMetaPropertyKey(string table, string field) {
            return new MetaPropertyKey(new MetaParentKey(table), field);
        }
        #endregion
    }
}
