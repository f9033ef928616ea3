/*
 * Holds one frame of field-computer data: facility, pipeline and position strings plus an ordered
 * list of prompt entries. The Guid is fixed at construction. AddPromptData and InsertPromptData
 * stamp that Guid onto each entry as it joins FrameData. DateTime is a read-only view built from
 * Date and Time, and ToDebugString renders the header fields followed by each entry's own debug
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Contracts.Domain.FieldComputer
{
    using Meldemex.Core.Extensions;
    using Newtonsoft.Json;

    public class FieldComputerFrame
    {
        /// <summary>
        /// Readonly, so the Id stamped onto prompt entries cannot change after construction.
        /// </summary>
        private readonly Guid _id;

        [JsonConstructor]
        public FieldComputerFrame(Guid id)
        {
            _id = id;
            // Starts as an empty list so adding and inserting work at once; the public setter can
            // still replace it, or set it to null.
            FrameData = new List<FieldComputerPromptData>();
        }

        public FieldComputerFrame() : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// A getter-only property, so Json.NET serializes it but cannot set it on read. A
        /// deserialized frame keeps its ID, which is passed to the ID constructor.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
        }

        public string Date { get; set; }
        public string Time { get; set; }

        /// <summary>
        /// Left out of JSON because its value is computed from Date and Time.
        /// </summary>
        [JsonIgnore]
        public string DateTime
        {
            get
            {
                // Joins Date and Time with a space, removes every lowercase g, then trims, so an
                // empty Time leaves no trailing space.
                return "{0} {1}".FormatWith(Date, Time)
                    .Replace("g", "").Trim();
            }
        }

        public string FacilityPipelineId { get; set; }
        public string SchedulingTypeId { get; set; }
        public string FacilityCode { get; set; }
        public string FacilityName { get; set; }
        public bool IsNewFacility { get; set; }
        public bool IsTemplate { get; set; }

        public int Version { get; set; }
        public string RightOfWayCode { get; set; }
        public string PipelineCode { get; set; }
        public string Milepost { get; set; }
        public string EndMilepost { get; set; }
        public string Series { get; set; }
        public string EndSeries { get; set; }

        public Guid? FieldComputerSurveySettingsId { get; set; }
        public IList<FieldComputerPromptData> FrameData { get; set; }

        public void AddPromptData(FieldComputerPromptData data)
        {
            data.FrameId = Id;
            FrameData.Add(data);
        }

        /// <summary>
        /// Position 0 puts the entry first; with the default List, a position below 0 or above
        /// FrameData.Count throws.
        /// </summary>
        public void InsertPromptData(FieldComputerPromptData data, int position = 0)
        {
            data.FrameId = Id;
            FrameData.Insert(position, data);
        }

        public string ToDebugString(bool includePromptData = true)
        {
            // Each entry is prefixed with a newline, so entries P1 and P2 give "\nP1\nP2" and the
            // output has a blank line after the header.
            var fieldInfo = includePromptData
                                ? FrameData.Select(f => "\n" + f.ToDebugString()).Aggregate(string.Empty, (current, frameData) => current + frameData)
                                : string.Empty;

            return "FacilityName: {0}, RightOfWayCode: {1}, Milepost: {2}, Series: {3}\n{4}".FormatWith(
                FacilityName, RightOfWayCode, Milepost, Series, fieldInfo);
        }
    }
}
