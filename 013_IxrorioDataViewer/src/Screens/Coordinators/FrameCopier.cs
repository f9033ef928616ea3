/*
 * Copies field-computer frame and prompt data between objects. CopyFrame overwrites a fixed set of
 * frame properties on an existing destination, while CopyFrameData returns a new prompt data
 * object built from the source's Id and property values. Both work only by property assignment and
 * hold no state of their own, so they can be called in any order and from any caller.
 */
using System;
using System.Linq;
using Ixrorio.Contracts.Domain.FieldComputer;

namespace Ixrorio.DataViewer.Screens.Coordinators
{
    public class FrameCopier
    {
        /// <summary>
        /// dest is changed in place: fourteen properties, from Date to Version, take the source
        /// values, and any member not listed keeps the value dest already had. Neither argument is
        /// checked, so a null src or dest throws a NullReferenceException at the first assignment.
        /// </summary>
        public static void CopyFrame(FieldComputerFrame src, FieldComputerFrame dest)
        {
            dest.Date = src.Date;
            dest.FacilityCode = src.FacilityCode;
            dest.FacilityPipelineId = src.FacilityPipelineId;
            dest.FieldComputerSurveySettingsId = src.FieldComputerSurveySettingsId;
            dest.IsNewFacility = src.IsNewFacility;
            dest.IsTemplate = src.IsTemplate;
            dest.Milepost = src.Milepost;
            dest.EndMilepost = src.EndMilepost;
            dest.PipelineCode = src.PipelineCode;
            dest.RightOfWayCode = src.RightOfWayCode;
            dest.SchedulingTypeId = src.SchedulingTypeId;
            dest.Series = src.Series;
            dest.Time = src.Time;
            dest.Version = src.Version;
        }

        /// <summary>
        /// A null src throws when src.Id is read, before any object is created. The result is a
        /// separate instance, so setting properties on it afterwards leaves src unchanged.
        /// </summary>
        public static FieldComputerPromptData CopyFrameData(FieldComputerPromptData src)
        {
            // The copy gets src.Id through the constructor and everything else through the object
            // initializer. A property left out of this list keeps whatever the constructor gives
            // it instead of the source value, so a property added to FieldComputerPromptData needs
            // a matching line here.
            return new FieldComputerPromptData(src.Id)
                       {
                           FrameId = src.FrameId,
                           PageNumber = src.PageNumber,
                           PromptLocation = src.PromptLocation,
                           Caption = src.Caption,
                           Value = src.Value,
                           PreviousValue = src.PreviousValue,
                           DataType = src.DataType,
                           ReadOnlyFlag = src.ReadOnlyFlag,
                           MinimumVoltageRange = src.MinimumVoltageRange,
                           ShuntFactor = src.ShuntFactor,
                           FrameSpecification = src.FrameSpecification,
                           Line = src.Line,
                           Page = src.Page,
                           SameLine = src.SameLine,
                           Alignment = src.Alignment,
                           Date = src.Date,
                           Time = src.Time,
                           ShuntActualVolts = src.ShuntActualVolts,
                           MinMaxRangeValues = src.MinMaxRangeValues,
                           OnOff = src.OnOff,
                           PickListName = src.PickListName,
                           PsOffset = src.PsOffset,
                           RequireVoltmeter = src.RequireVoltmeter,
                           SiteNumber = src.SiteNumber,
                           Table = src.Table,
                           Field = src.Field,
                           Version = src.Version,
                           FacId = src.FacId,
                           SubId = src.SubId,
                           DueDate = src.DueDate,
                           FacilityCode = src.FacilityCode,
                           IspFreq = src.IspFreq,
                           DuhId = src.DuhId,
                           FacilityMaintenanceId = src.FacilityMaintenanceId,
                           FmtId = src.FmtId,
                           FacilityPipelineId = src.FacilityPipelineId,
                           PreviousValueDate = src.PreviousValueDate,
                           PreviousValueTime = src.PreviousValueTime,
                           VisibilityExpression = src.VisibilityExpression,
                           IsRequiredField = src.IsRequiredField,
                           OnOffMethod = src.OnOffMethod,
                           ShuntVaRating = src.ShuntVaRating,
                           ShuntRRating = src.ShuntRRating,
                           ShuntTag = src.ShuntTag,
                           OnDateTime = src.OnDateTime,
                           OffDateTime = src.OffDateTime,
                           RecordLatLong = src.RecordLatLong,
                           Latitude = src.Latitude,
                           Longitude = src.Longitude,
                           ExpressionCaption = src.ExpressionCaption,
                           Order = src.Order,
                           DataLevel = src.DataLevel
                       };
        }
    }
}
