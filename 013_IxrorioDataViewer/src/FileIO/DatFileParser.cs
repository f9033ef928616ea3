/*
 * Turns a dat file into frames of prompt data. ParseData reads the file's lines through the
 * injected file service and splits each one into a FieldComputerPromptData with
 * AsFieldComputerPromptData. It then walks the lines in order: each line whose frame specification
 * is "L" starts a new FieldComputerFrame, and each following line that names a field is added to
 * the latest frame. The version read from the first location line is shared by all frames, and a
 * frame's pipeline id and facility code are copied onto the prompts tied to its facility.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.DataViewer.Metadata.MatrixProperties;

namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///     Parses the provided dat file.
    /// </summary>
    public class DatFileParser : IDatFileParser
    {
        /// <summary>
        /// Frame specification value that marks a location line, which starts a new frame.
        /// </summary>
        private const string Location = "L";

        private readonly IDatFileService _datFileService;

        /// <summary>
        ///     Initializes a new instance of the <see cref="DatFileParser" /> class.
        /// </summary>
        /// <param name="datFileService">The import service.</param>
        public DatFileParser(IDatFileService datFileService)
        {
            _datFileService = datFileService;
        }

        /// <summary>
        ///     Parses the provided file information on whether the file is a pre-parsed pre-viewed file.
        /// </summary>
        /// <param name="fileToParse">The input file to parse.</param>
        /// <returns>The parsed dat file and its contents.</returns>
        public DataFile ParseData(string fileToParse)
        {
            var frames = new List<FieldComputerFrame>();
            // ToArray reads the whole file before any filtering; null and empty lines are dropped
            // before parsing, so they get no index in allPrompts.
            var allPrompts = _datFileService
                .Read(fileToParse).ToArray()
                .Where(x => !string.IsNullOrEmpty(x))
                .Select(AsFieldComputerPromptData).ToArray();
            // Maps each parsed prompt to its position in allPrompts, so a location line can look
            // at the raw line right after it, even when that line is filtered out of prompts.
            var indexes = allPrompts
                .Select((x, i) => new { Data = x, Index = i })
                .ToDictionary(x => x.Data, x => x.Index);

            // Only location lines and lines naming a field take part in framing; all other lines
            // are reachable only through allPrompts.
            var prompts = allPrompts
                .Where(o => o.FrameSpecification == Location || !string.IsNullOrEmpty(o.Field)).ToArray();
            // Set from the first location line and reused for every later frame, so all frames of
            // one file share one version.
            int? sysVersion = null;

            // Prompts that come before the first location line go into this placeholder frame,
            // which is never added to frames, so they are left out of the result.
            var currentFrame = new FieldComputerFrame();
            foreach (FieldComputerPromptData prompt in prompts)
            {
                if (prompt.FrameSpecification == Location)
                {
                    // new frame
                    var isNewFacility = prompt.Caption.StartsWith("New ");

                    // A new facility without a pipeline id gets a fresh GUID here, which the frame
                    // takes and which later prompts without an id copy.
                    if (isNewFacility && string.IsNullOrEmpty(prompt.FacilityPipelineId))
                    {
                        prompt.FacilityPipelineId = Guid.NewGuid().ToString();
                    }

                    currentFrame = new FieldComputerFrame
                    {
                        Date = prompt.Date,
                        Time = prompt.Time,
                        FacilityCode = prompt.FacilityCode,
                        FacilityPipelineId = prompt.FacilityPipelineId,
                        IsNewFacility = isNewFacility,
                        IsTemplate = prompt.Caption.StartsWith("IXRORIOTemplate"),
                        Version = (sysVersion ?? (sysVersion = GetVersion(prompt))).Value,
                    };

                    // Template and new-facility frames take their name from the location prompt
                    // itself.
                    if (currentFrame.IsTemplate)
                    {
                        currentFrame.FacilityName = prompt.GetFacilityNameFromTemplate();
                    }
                    else if (isNewFacility)
                    {
                        currentFrame.FacilityName = prompt.GetFacilityNameFromNewSite();
                    }
                    else
                    {
                        // Otherwise the name is the caption of the very next raw line, if that
                        // line has no field; e.g. a location line at index 4 followed by a
                        // caption-only line at index 5 takes the caption at index 5.
                        var index = indexes[prompt];
                        if (index >= 0 && index + 1 < allPrompts.Length && string.IsNullOrEmpty(allPrompts[index + 1].Field))
                        {
                            currentFrame.FacilityName = allPrompts[index + 1].Caption;
                        }
                    }

                    frames.Add(currentFrame);
                }
                else
                {
                    if (string.IsNullOrEmpty(prompt.DateTime))
                    {
                        // GPS latitude, longitude and elevation prompts with no DateTime have
                        // all-zero placeholder values cleared.
                        if (prompt.DataType == "GLAT" || prompt.DataType == "GLONG" ||
                            prompt.DataType == "GELEV")
                        {
                            AdjustDefaultGpsValue(prompt);
                        }
                    }

                    // && binds before ||, so a prompt is tied to the frame's facility when the
                    // frame is a new facility and the prompt has no pipeline id, or when its table
                    // is the facility table for the frame's version.
                    if (currentFrame.IsNewFacility && string.IsNullOrEmpty(prompt.FacilityPipelineId) ||
                        prompt.Table == Metadata.MatrixProperties.FieldComputerPromptDataExtensions.GetFacilityTableNameComponent(currentFrame.Version))
                    {
                        prompt.FacilityPipelineId = currentFrame.FacilityPipelineId;
                        prompt.FacilityCode = currentFrame.FacilityCode;
                    }

                    currentFrame.AddPromptData(prompt);
                }
            }

            return new DataFile { Frames = frames.ToArray() };
        }

        /// <summary>
        /// Falls back to 7 when the Version string is empty or not an integer; e.g. "8" gives 8 and
        /// "" gives 7.
        /// </summary>
        private static int GetVersion(FieldComputerPromptData prompt)
        {
            var result = 0;
            if (string.IsNullOrEmpty(prompt.Version) || !int.TryParse(prompt.Version, out result))
            {
                return (prompt.Version == "8") ? 8 : 7;
            }
            return result;
        }

        private static string GetVersion(string version)
        {
            // Column 23 is also read as FacId, so values longer than three characters are not
            // taken as a version; e.g. "8" stays "8", while "12345" or an empty value becomes "7".
            if (string.IsNullOrEmpty(version) || (version.Length > 3))
            {
                return "7";
            }
            return version;
        }

        private static void AdjustDefaultGpsValue(FieldComputerPromptData prompt)
        {
            if (!string.IsNullOrEmpty(prompt.Value))
            {
                // Removes zeros and dots after trimming; if nothing is left, the value was like
                // "0.000" or "00" and is blanked, while "0.50" leaves "5" and is kept.
                if (prompt.Value.Trim().Replace("0", "").Replace(".", "") == string.Empty)
                {
                    prompt.Value = string.Empty;
                }
            }
        }

        /// <summary>
        ///     Serializes the provided information when passed a dat file string line in.
        /// </summary>
        /// <param name="line">The line in the dat file.</param>
        /// <returns>The parsed file into a FieldComputerPromptData object.</returns>
        public FieldComputerPromptData AsFieldComputerPromptData(
            string line)
        {
            // Columns are separated by the character with code 179; the column order below decides
            // which property each value lands in.
            string[] splitted = line.Split(Convert.ToChar(179));
            // Columns 23, 25, 26 and 28 each fill two properties, and on lines with fewer columns
            // ArrayValueAt leaves the later properties null.
            var result = new FieldComputerPromptData
            {
                Caption = ArrayValueAt(splitted, 0),
                Value = ArrayValueAt(splitted, 1),
                PreviousValue = ArrayValueAt(splitted, 2),
                DataType = ArrayValueAt(splitted, 3),
                ReadOnlyFlag = ArrayValueAt(splitted, 4),
                MinimumVoltageRange = ArrayValueAt(splitted, 5),
                ShuntFactor = ArrayValueAt(splitted, 6),
                FrameSpecification = ArrayValueAt(splitted, 7),
                Line = ArrayValueAt(splitted, 8),
                Page = ArrayValueAt(splitted, 9),
                PageNumber = GetPageNumber(splitted),
                SameLine = ArrayValueAt(splitted, 10),
                Alignment = ArrayValueAt(splitted, 11),
                Date = (ArrayValueAt(splitted, 12) ?? string.Empty).Trim(),
                Time = (ArrayValueAt(splitted, 13) ?? string.Empty).Trim(),
                ShuntActualVolts = ArrayValueAt(splitted, 14),
                MinMaxRangeValues = ArrayValueAt(splitted, 15),
                OnOff = ArrayValueAt(splitted, 16),
                PickListName = ArrayValueAt(splitted, 17),
                PsOffset = ArrayValueAt(splitted, 18),
                RequireVoltmeter = ArrayValueAt(splitted, 19),
                SiteNumber = ArrayValueAt(splitted, 20),
                Table = ArrayValueAt(splitted, 21),
                Field = ArrayValueAt(splitted, 22),
                Version = GetVersion(ArrayValueAt(splitted, 23)),

                #region abbreviated fields

                FacId = ArrayValueAt(splitted, 23),
                SubId = ArrayValueAt(splitted, 24),
                PredefinedRepairCodeValue = ArrayValueAt(splitted, 25),
                DueDate = ArrayValueAt(splitted, 25),
                FacilityCode = ArrayValueAt(splitted, 26),
                IspFreq = ArrayValueAt(splitted, 26),
                DuhId = ArrayValueAt(splitted, 27),
                FacilityMaintenanceId = ArrayValueAt(splitted, 28),
                FmtId = ArrayValueAt(splitted, 28),
                FacilityPipelineId = ArrayValueAt(splitted, 29),
                PreviousValueDate = ArrayValueAt(splitted, 30),
                PreviousValueTime = ArrayValueAt(splitted, 31),

                #endregion abbreviated fields
                #region new field values

                VisibilityExpression = ArrayValueAt(splitted, 32),
                IsRequiredField = ArrayValueAt(splitted, 33),
                OnOffMethod = ArrayValueAt(splitted, 34),
                ShuntVaRating = ArrayValueAt(splitted, 35),
                ShuntRRating = ArrayValueAt(splitted, 36),
                ShuntTag = ArrayValueAt(splitted, 37),
                RecordLatLong = ArrayValueAt(splitted, 38),
                Latitude = ArrayValueAt(splitted, 39),
                Longitude = ArrayValueAt(splitted, 40),
                ExpressionCaption = ArrayValueAt(splitted, 41),

                #endregion new field values
            };

            // For "On" and "Off" captions, the prompt's DateTime is copied into the matching on or
            // off timestamp.
            if (result.Caption == "On")
            {
                result.OnDateTime = result.DateTime;
            }

            if (result.Caption == "Off")
            {
                result.OffDateTime = result.DateTime;
            }

            return result;
        }

        private static int GetPageNumber(string[] array)
        {
            int result;
            // Column 9 also fills Page; a missing or non-numeric value gives page 0.
            if (!int.TryParse(ArrayValueAt(array, 9), out result))
            {
                return 0;
            }
            return result;
        }

        private static string ArrayValueAt(IList<string> array, int index)
        {
            // Returns null instead of throwing when the line has fewer columns than the index
            // needs.
            if (array.Count <= index)
            {
                return null;
            }
            return array[index];
        }
    }
}
