using System.Data.SqlClient;
using System.Data.SqlTypes;
using Castle.DynamicProxy;
using Ixrorio;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
namespace Ixrorio.Metadata
{
    public partial class Wkmk {
        /// <summary>
        /// Repository mirror class for data persisted at table SchedulingFacilityTypeFacilityLevelOverride.
        /// </summary>
        public partial class SchedulingFacilityTypeFacilityLevelOverride
        {
            /// <summary>
            /// Static fields are initialised in the order they are written, so this parent key must
            /// stay above every MetaPropertyKey below. If it were moved after them, each key would
            /// be built with a null parent. Unlike the sibling classes, this class has no
            /// AsMetaParentKey, so the key stays private here.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("SchedulingFacilityTypeFacilityLevelOverride");

            #region Public Meta Property Keys
            
            /// <summary>
            /// Meta for property ActiveDuringLastSurveyYear.<br/>
            /// Gets a value indicating whether [active during last survey year].
            /// </summary>
            public static readonly MetaPropertyKey ActiveDuringLastSurveyYear = new MetaPropertyKey(_parentKey, "ActiveDuringLastSurveyYear");

            /// <summary>
            /// Meta for property DelinquentDate.<br/>
            /// Gets the delinquent date.
            /// </summary>
            public static readonly MetaPropertyKey DelinquentDate = new MetaPropertyKey(_parentKey, "DelinquentDate");

            /// <summary>
            /// Meta for property DueDates.<br/>
            /// Gets the due dates.
            /// </summary>
            public static readonly MetaPropertyKey DueDates = new MetaPropertyKey(_parentKey, "DueDates");

            /// <summary>
            /// Meta for property EarlySurveyLimitDays.<br/>
            /// Gets the early survey limit days.
            /// </summary>
            public static readonly MetaPropertyKey EarlySurveyLimitDays = new MetaPropertyKey(_parentKey, "EarlySurveyLimitDays");

            /// <summary>
            /// Meta for property FacilityInformationId.<br/>
            /// Meta for property FacilityInformationId
            /// </summary>
            public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId");

            /// <summary>
            /// Meta for property GracePeriod.<br/>
            /// Gets the grace period.
            /// </summary>
            public static readonly MetaPropertyKey GracePeriod = new MetaPropertyKey(_parentKey, "GracePeriod");

            /// <summary>
            /// Meta for property GracePeriodUnit.<br/>
            /// Gets the grace period unit.
            /// </summary>
            public static readonly MetaPropertyKey GracePeriodUnit = new MetaPropertyKey(_parentKey, "GracePeriodUnit");

            /// <summary>
            /// Meta for property Id.<br/>
            /// Meta for property Id
            /// </summary>
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            /// <summary>
            /// Meta for property InspectionsDuringLastSurveyYear.<br/>
            /// Gets the inspections during last survey year.
            /// </summary>
            public static readonly MetaPropertyKey InspectionsDuringLastSurveyYear = new MetaPropertyKey(_parentKey, "InspectionsDuringLastSurveyYear");

            /// <summary>
            /// Meta for property LastInspectionDate.<br/>
            /// Gets the last inspection date.
            /// </summary>
            public static readonly MetaPropertyKey LastInspectionDate = new MetaPropertyKey(_parentKey, "LastInspectionDate");

            /// <summary>
            /// Meta for property NextDueDate.<br/>
            /// Gets the next due date.
            /// </summary>
            public static readonly MetaPropertyKey NextDueDate = new MetaPropertyKey(_parentKey, "NextDueDate");
            
            /// <summary>
            /// Meta for property DueNote.<br/>
            /// Meta for property DueNote
            /// </summary>
            public static readonly MetaPropertyKey DueNote = new MetaPropertyKey(_parentKey, "DueNote");


            /// <summary>
            /// Meta for property DeliNote.<br/>
            /// Meta for property DeliNote
            /// </summary>
            public static readonly MetaPropertyKey DeliNote = new MetaPropertyKey(_parentKey, "DeliNote");

            /// <summary>
            /// Meta for property SchedulingTypeId.<br/>
            /// Meta for property SchedulingTypeId
            /// </summary>
            public static readonly MetaPropertyKey SchedulingTypeId = new MetaPropertyKey(_parentKey, "SchedulingTypeId");

            /// <summary>
            /// Meta for property SelectedMethod.<br/>
            /// Gets the selected method.
            /// </summary>
            public static readonly MetaPropertyKey SelectedMethod = new MetaPropertyKey(_parentKey, "SelectedMethod");

            /// <summary>
            /// Meta for property TargetMonth.<br/>
            /// Gets the target month.
            /// </summary>
            public static readonly MetaPropertyKey TargetMonth = new MetaPropertyKey(_parentKey, "TargetMonth");

            /// <summary>
            /// Meta for property TargetYear.<br/>
            /// Gets the target year.
            /// </summary>
            public static readonly MetaPropertyKey TargetYear = new MetaPropertyKey(_parentKey, "TargetYear");

            /// <summary>
            /// Meta for property TimeBetweenSurveysId.<br/>
            /// Gets the time between surveys id.
            /// </summary>
            public static readonly MetaPropertyKey TimeBetweenSurveysId = new MetaPropertyKey(_parentKey, "TimeBetweenSurveysId");
            #endregion

        }
        /// <summary>
        /// OTD class for view SchedulingFacilityTypeFacilityLevelOverride_OTDs.
        /// </summary>
        public class SchedulingFacilityTypeFacilityLevelOverride_OTDs
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing. All keys are static and are built by type
            /// initialisation, which has run before any static key or AsMetaParentKey result is
            /// read.
            /// </summary>
            public SchedulingFacilityTypeFacilityLevelOverride_OTDs() { }

            /// <summary>
            /// This must stay the first static field declared in the class, because every property
            /// key below reads it during type initialisation. The string is the stored view name
            /// and has to match it exactly. It differs from the table class above only by its
            /// suffix, so keys from the two classes are never interchangeable even where the column
            /// names match, such as Id and FacilityInformationId.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("SchedulingFacilityTypeFacilityLevelOverride_OTDs");
            /// <summary>
            /// Meta for property FacilityInformationId.<br/>
            /// Meta for property FacilityInformationId
            /// </summary>
            public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId");
            
            /// <summary>
            /// Meta for property Id.<br/>
            /// Meta for property Id
            /// </summary>
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            
            /// <summary>
            /// Meta for property Level0Id.<br/>
            /// Meta for property Level0Id
            /// </summary>
            public static readonly MetaPropertyKey Level0Id = new MetaPropertyKey(_parentKey, "Level0Id");
            
            /// <summary>
            /// Meta for property Level1Id.<br/>
            /// Meta for property Level1Id
            /// </summary>
            public static readonly MetaPropertyKey Level1Id = new MetaPropertyKey(_parentKey, "Level1Id");
            
            /// <summary>
            /// Meta for property Level2Id.<br/>
            /// Meta for property Level2Id
            /// </summary>
            public static readonly MetaPropertyKey Level2Id = new MetaPropertyKey(_parentKey, "Level2Id");
            
            /// <summary>
            /// Meta for property Level3Id.<br/>
            /// Meta for property Level3Id
            /// </summary>
            public static readonly MetaPropertyKey Level3Id = new MetaPropertyKey(_parentKey, "Level3Id");
            
            /// <summary>
            /// Meta for property Level4Id.<br/>
            /// Meta for property Level4Id
            /// </summary>
            public static readonly MetaPropertyKey Level4Id = new MetaPropertyKey(_parentKey, "Level4Id");
            
            /// <summary>
            /// Meta for property Level5Id.<br/>
            /// Meta for property Level5Id
            /// </summary>
            public static readonly MetaPropertyKey Level5Id = new MetaPropertyKey(_parentKey, "Level5Id");
            
            /// <summary>
            /// Meta for property Level6Id.<br/>
            /// Meta for property Level6Id
            /// </summary>
            public static readonly MetaPropertyKey Level6Id = new MetaPropertyKey(_parentKey, "Level6Id");
            
            /// <summary>
            /// Meta for property SchedulingFacilityTypeFacilityLevelOverrideId.<br/>
            /// Meta for property SchedulingFacilityTypeFacilityLevelOverrideId
            /// </summary>
            public static readonly MetaPropertyKey SchedulingFacilityTypeFacilityLevelOverrideId = new MetaPropertyKey(_parentKey, "SchedulingFacilityTypeFacilityLevelOverrideId");
            
            /// <summary>
            /// Meta for property SchedulingTypeId.<br/>
            /// Meta for property SchedulingTypeId
            /// </summary>
            public static readonly MetaPropertyKey SchedulingTypeId = new MetaPropertyKey(_parentKey, "SchedulingTypeId");
            
            /// <summary>
            /// Meta for property SchedulingTypeName.<br/>
            /// Meta for property SchedulingTypeName
            /// </summary>
            public static readonly MetaPropertyKey SchedulingTypeName = new MetaPropertyKey(_parentKey, "SchedulingTypeName");
            
        }
        /// <summary>
        /// Repository mirror class for view ScreenPreference.
        /// </summary>
        public class ScreenPreference
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing. All keys are static and are built by type
            /// initialisation, which has run before any static key or AsMetaParentKey result is
            /// read.
            /// </summary>
            public ScreenPreference() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. The name string has to match the stored view exactly; renaming it
            /// changes what every key below refers to.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ScreenPreference");
            /// <summary>
            /// Meta for property Id.<br/>
            /// Meta for property Id
            /// </summary>
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            
            /// <summary>
            /// Meta for property ScreenId.<br/>
            /// Meta for property ScreenId
            /// </summary>
            public static readonly MetaPropertyKey ScreenId = new MetaPropertyKey(_parentKey, "ScreenId");
            
            /// <summary>
            /// Meta for property SerializedContent.<br/>
            /// Meta for property SerializedContent
            /// </summary>
            public static readonly MetaPropertyKey SerializedContent = new MetaPropertyKey(_parentKey, "SerializedContent");
            
            /// <summary>
            /// Meta for property UserProfileId.<br/>
            /// Meta for property UserProfileId
            /// </summary>
            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
        }
        /// <summary>
        /// Repository mirror class for view SelectedPipeline.
        /// </summary>
        public class SelectedPipeline
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing, because every member used here is static.
            /// </summary>
            public SelectedPipeline() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. The name string has to match the stored view exactly.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("SelectedPipeline");
            /// <summary>
            /// Meta for property Id.<br/>
            /// Meta for property Id
            /// </summary>
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            
            /// <summary>
            /// Meta for property PipelineId.<br/>
            /// Meta for property PipelineId
            /// </summary>
            public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");
            
            /// <summary>
            /// Meta for property UserProfileId.<br/>
            /// Meta for property UserProfileId
            /// </summary>
            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
        }
        /// <summary>
        /// Repository mirror class for view Series.
        /// </summary>
        public class Series
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing, because every member used here is static.
            /// </summary>
            public Series() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. The name string has to match the stored view exactly. The column
            /// keys below follow no alphabetical order, so a new key can go anywhere after this
            /// line.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("Series");
            /// <summary>
            /// Meta for property Id.<br/>
            /// Meta for property Id
            /// </summary>
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            
            /// <summary>
            /// Meta for property Description.<br/>
            /// Meta for property Description
            /// </summary>
            public static readonly MetaPropertyKey Description = new MetaPropertyKey(_parentKey, "Description");
            
            /// <summary>
            /// Meta for property PipelineId.<br/>
            /// Meta for property PipelineId
            /// </summary>
            public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");
            
            /// <summary>
            /// Meta for property SeriesId.<br/>
            /// Meta for property SeriesId
            /// </summary>
            public static readonly MetaPropertyKey SeriesId = new MetaPropertyKey(_parentKey, "SeriesId");
            
            /// <summary>
            /// Meta for property BridgedPreviousSeriesRightOfWayCode.<br/>
            /// Gets the bridged previous series right of way code.
            /// </summary>
            public static readonly MetaPropertyKey BridgedPreviousSeriesRightOfWayCode = new MetaPropertyKey(_parentKey, "BridgedPreviousSeriesRightOfWayCode");

            /// <summary>
            /// Meta for property BridgedPreviousSeriesName.<br/>
            /// Gets the name of the bridged previous series.
            /// </summary>
            public static readonly MetaPropertyKey BridgedPreviousSeriesName = new MetaPropertyKey(_parentKey, "BridgedPreviousSeriesName");

            /// <summary>
            /// Meta for property BridgedPreviousSeriesPipe.<br/>
            /// Gets the previous pipe series identifier.
            /// </summary>
            public static readonly MetaPropertyKey BridgedPreviousSeriesPipe = new MetaPropertyKey(_parentKey, "BridgedPreviousSeriesPipe");

            /// <summary>
            /// Meta for property RelativeStart.<br/>
            /// Gets the relative start.
            /// </summary>
            public static readonly MetaPropertyKey RelativeStart = new MetaPropertyKey(_parentKey, "RelativeStart");

            /// <summary>
            /// Meta for property SeriesChainOrderMechanism.<br/>
            /// Meta for property SeriesChainOrderMechanism
            /// </summary>
            public static readonly MetaPropertyKey SeriesChainOrderMechanism = new MetaPropertyKey(_parentKey, "SeriesChainOrderMechanism");

            /// <summary>
            /// Meta for property SeriesName.<br/>
            /// Meta for property SeriesName
            /// </summary>
            public static readonly MetaPropertyKey SeriesName = new MetaPropertyKey(_parentKey, "SeriesName");
            
            /// <summary>
            /// Meta for property StartPoint.<br/>
            /// Meta for property StartPoint
            /// </summary>
            public static readonly MetaPropertyKey StartPoint = new MetaPropertyKey(_parentKey, "StartPoint");
            
            /// <summary>
            /// Meta for property StartPointAlpha.<br/>
            /// Meta for property StartPointAlpha
            /// </summary>
            public static readonly MetaPropertyKey StartPointAlpha = new MetaPropertyKey(_parentKey, "StartPointAlpha");
            
            /// <summary>
            /// Meta for property EndPoint.<br/>
            /// Meta for property EndPoint
            /// </summary>
            public static readonly MetaPropertyKey EndPoint = new MetaPropertyKey(_parentKey, "EndPoint");
            
            /// <summary>
            /// Meta for property EndPointAlpha.<br/>
            /// Meta for property EndPointAlpha
            /// </summary>
            public static readonly MetaPropertyKey EndPointAlpha = new MetaPropertyKey(_parentKey, "EndPointAlpha");
            
            /// <summary>
            /// Meta for property EndMilepost.<br/>
            /// Gets the end milepost.
            /// </summary>
            public static readonly MetaPropertyKey EndMilepost = new MetaPropertyKey(_parentKey, "EndMilepost");
            
            /// <summary>
            /// Meta for property StartMilepost.<br/>
            /// Gets the start milepost.
            /// </summary>
            public static readonly MetaPropertyKey StartMilepost = new MetaPropertyKey(_parentKey, "StartMilepost");
        }
        /// <summary>
        /// Repository mirror class for view SoilResistivityInspection.
        /// </summary>
        public class SoilResistivityInspection
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing, because every member used here is static.
            /// </summary>
            public SoilResistivityInspection() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. Most column names below repeat the view name as a prefix, but the
            /// Relative*, GraphClass and audit columns do not. Each string must be copied exactly
            /// as the column is named, not derived from the pattern.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("SoilResistivityInspection");
            /// <summary>
            /// Meta for property Conductivity.<br/>
            /// Meta for property Conductivity
            /// </summary>
            public static readonly MetaPropertyKey Conductivity = new MetaPropertyKey(_parentKey, "Conductivity");
            
            /// <summary>
            /// Meta for property CreatedDateTime.<br/>
            /// Meta for property CreatedDateTime
            /// </summary>
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            
            /// <summary>
            /// Meta for property CreatedUserProfileId.<br/>
            /// Meta for property CreatedUserProfileId
            /// </summary>
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            
            /// <summary>
            /// Meta for property Id.<br/>
            /// Meta for property Id
            /// </summary>
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            
            /// <summary>
            /// Meta for property IsDeleted.<br/>
            /// Meta for property IsDeleted
            /// </summary>
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            
            /// <summary>
            /// Meta for property LastUpdateDateTime.<br/>
            /// Meta for property LastUpdateDateTime
            /// </summary>
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            
            /// <summary>
            /// Meta for property LastUserProfileId.<br/>
            /// Meta for property LastUserProfileId
            /// </summary>
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionElevation.<br/>
            /// Meta for property SoilResistivityInspectionElevation
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionElevation = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionElevation");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionGPSAccuracy.<br/>
            /// Meta for property SoilResistivityInspectionGPSAccuracy
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionGPSAccuracy = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionGPSAccuracy");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionIndicationClassification.<br/>
            /// Meta for property SoilResistivityInspectionIndicationClassification
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionIndicationClassification = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionIndicationClassification");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionIndicationScore.<br/>
            /// Meta for property SoilResistivityInspectionIndicationScore
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionIndicationScore = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionIndicationScore");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionLatitude.<br/>
            /// Meta for property SoilResistivityInspectionLatitude
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionLatitude = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionLatitude");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionLongitude.<br/>
            /// Meta for property SoilResistivityInspectionLongitude
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionLongitude = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionLongitude");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionMilepost.<br/>
            /// Meta for property SoilResistivityInspectionMilepost
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionMilepost = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionMilepost");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionOriginalMilepost.<br/>
            /// Meta for property SoilResistivityInspectionOriginalMilepost
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionOriginalMilepost = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionOriginalMilepost");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionOriginalPoint.<br/>
            /// Meta for property SoilResistivityInspectionOriginalPoint
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionOriginalPoint = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionOriginalPoint");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionOriginalPointAlpha.<br/>
            /// Meta for property SoilResistivityInspectionOriginalPointAlpha
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionOriginalPointAlpha = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionOriginalPointAlpha");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionPlotThisPoint.<br/>
            /// Meta for property SoilResistivityInspectionPlotThisPoint
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionPlotThisPoint = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionPlotThisPoint");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionPoint.<br/>
            /// Meta for property SoilResistivityInspectionPoint
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionPoint = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionPoint");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionPointAlpha.<br/>
            /// Meta for property SoilResistivityInspectionPointAlpha
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionPointAlpha = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionPointAlpha");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionSoilResistivity.<br/>
            /// Meta for property SoilResistivityInspectionSoilResistivity
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionSoilResistivity = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionSoilResistivity");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionSurveyRemark.<br/>
            /// Meta for property SoilResistivityInspectionSurveyRemark
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionSurveyRemark = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionSurveyRemark");
            
            /// <summary>
            /// Meta for property SoilResistivitySurveyFolderId.<br/>
            /// Meta for property SoilResistivitySurveyFolderId
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveyFolderId = new MetaPropertyKey(_parentKey, "SoilResistivitySurveyFolderId");
            
            /// <summary>
            /// Meta for property SoilResistivityInspectionAttachedDocument.<br/>
            /// Meta for property SoilResistivityInspectionAttachedDocument
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivityInspectionAttachedDocument = new MetaPropertyKey(_parentKey, "SoilResistivityInspectionAttachedDocument");
            
            /// <summary>
            /// Meta for property GraphClass.<br/>
            /// Meta for property GraphClass
            /// </summary>
            public static readonly MetaPropertyKey GraphClass = new MetaPropertyKey(_parentKey, "GraphClass");
            
            /// <summary>
            /// Meta for property RelativeMilepost.<br/>
            /// Gets the relative milepost.
            /// </summary>
            public static readonly MetaPropertyKey RelativeMilepost = new MetaPropertyKey(_parentKey, "RelativeMilepost");
            
            /// <summary>
            /// Meta for property RelativePoint.<br/>
            /// Gets the relative point.
            /// </summary>
            public static readonly MetaPropertyKey RelativePoint = new MetaPropertyKey(_parentKey, "RelativePoint");

            /// <summary>
            /// Meta for property RelativePointAlpha.<br/>
            /// Gets the relative point alpha.
            /// </summary>
            public static readonly MetaPropertyKey RelativePointAlpha = new MetaPropertyKey(_parentKey, "RelativePointAlpha");
        }
        /// <summary>
        /// Repository mirror class for view SoilResistivitySurveyFolder.
        /// </summary>
        public class SoilResistivitySurveyFolder
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing, because every member used here is static.
            /// </summary>
            public SoilResistivitySurveyFolder() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. PipelineId and SeriesId here are keys of this view only and are
            /// distinct from the same-named keys on Series.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("SoilResistivitySurveyFolder");
            /// <summary>
            /// Meta for property CreatedDateTime.<br/>
            /// Meta for property CreatedDateTime
            /// </summary>
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            
            /// <summary>
            /// Meta for property CreatedUserProfileId.<br/>
            /// Meta for property CreatedUserProfileId
            /// </summary>
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            
            /// <summary>
            /// Meta for property Id.<br/>
            /// Meta for property Id
            /// </summary>
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            
            /// <summary>
            /// Meta for property IsDeleted.<br/>
            /// Meta for property IsDeleted
            /// </summary>
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            
            /// <summary>
            /// Meta for property LastUpdateDateTime.<br/>
            /// Meta for property LastUpdateDateTime
            /// </summary>
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            
            /// <summary>
            /// Meta for property LastUserProfileId.<br/>
            /// Meta for property LastUserProfileId
            /// </summary>
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            
            /// <summary>
            /// Meta for property PipelineId.<br/>
            /// Meta for property PipelineId
            /// </summary>
            public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");
            
            /// <summary>
            /// Meta for property SoilResistivitySurveyMaximumMilepost.<br/>
            /// Meta for property SoilResistivitySurveyMaximumMilepost
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveyMaximumMilepost = new MetaPropertyKey(_parentKey, "SoilResistivitySurveyMaximumMilepost");
            
            /// <summary>
            /// Meta for property SoilResistivitySurveyMinimumMilepost.<br/>
            /// Meta for property SoilResistivitySurveyMinimumMilepost
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveyMinimumMilepost = new MetaPropertyKey(_parentKey, "SoilResistivitySurveyMinimumMilepost");
            
            /// <summary>
            /// Meta for property SoilResistivitySurveyName.<br/>
            /// Meta for property SoilResistivitySurveyName
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveyName = new MetaPropertyKey(_parentKey, "SoilResistivitySurveyName");
            
            /// <summary>
            /// Meta for property SoilResistivitySurveyNumberOfReadingsInSurvey.<br/>
            /// Meta for property SoilResistivitySurveyNumberOfReadingsInSurvey
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveyNumberOfReadingsInSurvey = new MetaPropertyKey(_parentKey, "SoilResistivitySurveyNumberOfReadingsInSurvey");
            
            /// <summary>
            /// Meta for property SoilResistivitySurveyStartDate.<br/>
            /// Meta for property SoilResistivitySurveyStartDate
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveyStartDate = new MetaPropertyKey(_parentKey, "SoilResistivitySurveyStartDate");
            
            /// <summary>
            /// Meta for property SoilResistivitySurveySurveyor.<br/>
            /// Meta for property SoilResistivitySurveySurveyor
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveySurveyor = new MetaPropertyKey(_parentKey, "SoilResistivitySurveySurveyor");
            
            /// <summary>
            /// Meta for property SoilResistivitySurveyVendor.<br/>
            /// Meta for property SoilResistivitySurveyVendor
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveyVendor = new MetaPropertyKey(_parentKey, "SoilResistivitySurveyVendor");
            
            /// <summary>
            /// Meta for property SoilResistivitySurveyMinimumPoint.<br/>
            /// Gets the minimum point.
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveyMinimumPoint = new MetaPropertyKey(_parentKey, "SoilResistivitySurveyMinimumPoint");
            
            /// <summary>
            /// Meta for property SoilResistivitySurveyMaximumPoint.<br/>
            /// Gets the maximum point.
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveyMaximumPoint = new MetaPropertyKey(_parentKey, "SoilResistivitySurveyMaximumPoint");

            /// <summary>
            /// Meta for property SoilResistivitySurveyMinMaxAlpha.<br/>
            /// Gets the minimum maximum alpha.
            /// </summary>
            public static readonly MetaPropertyKey SoilResistivitySurveyMinMaxAlpha = new MetaPropertyKey(_parentKey, "SoilResistivitySurveyMinMaxAlpha");

            /// <summary>
            /// Meta for property LocationFormat.<br/>
            /// Gets the location format.
            /// </summary>
            public static readonly MetaPropertyKey LocationFormat = new MetaPropertyKey(_parentKey, "LocationFormat");

            /// <summary>
            /// Meta for property SeriesId.<br/>
            /// Meta for property SeriesId
            /// </summary>
            public static readonly MetaPropertyKey SeriesId = new MetaPropertyKey(_parentKey, "SeriesId");
        }
        /// <summary>
        /// Repository mirror class for view SortThemeOverride.
        /// </summary>
        public class SortThemeOverride
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing, because every member used here is static.
            /// </summary>
            public SortThemeOverride() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. SortThemeAddition declares nearly the same column names under a
            /// different parent key, so a key taken from one class cannot be used against the other
            /// view.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("SortThemeOverride");
            /// <summary>
            /// Meta for property ThemeAccessLevel.<br/>
            /// Meta for property ThemeAccessLevel
            /// </summary>
            public static readonly MetaPropertyKey ThemeAccessLevel = new MetaPropertyKey(_parentKey, "ThemeAccessLevel");

            /// <summary>
            /// Meta for property ThemeType.<br/>
            /// Meta for property ThemeType
            /// </summary>
            public static readonly MetaPropertyKey ThemeType = new MetaPropertyKey(_parentKey, "ThemeType");

            /// <summary>
            /// Meta for property SurveyGroupSort.<br/>
            /// Gets the survey group sort order.
            /// </summary>
            public static readonly MetaPropertyKey SurveyGroupSort = new MetaPropertyKey(_parentKey, "SurveyGroupSort");

            /// <summary>
            /// Meta for property BasedOnMode.<br/>
            /// Meta for property BasedOnMode
            /// </summary>
            public static readonly MetaPropertyKey BasedOnMode = new MetaPropertyKey(_parentKey, "BasedOnMode");
            
            /// <summary>
            /// Meta for property FacilitySpecificOutputId.<br/>
            /// Meta for property FacilitySpecificOutputId
            /// </summary>
            public static readonly MetaPropertyKey FacilitySpecificOutputId = new MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
            
            /// <summary>
            /// Meta for property Id.<br/>
            /// Meta for property Id
            /// </summary>
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            
            /// <summary>
            /// Meta for property Name.<br/>
            /// Meta for property Name
            /// </summary>
            public static readonly MetaPropertyKey Name = new MetaPropertyKey(_parentKey, "Name");
            
            /// <summary>
            /// Meta for property SerializedContent.<br/>
            /// Meta for property SerializedContent
            /// </summary>
            public static readonly MetaPropertyKey SerializedContent = new MetaPropertyKey(_parentKey, "SerializedContent");
            
            /// <summary>
            /// Meta for property SortByMode.<br/>
            /// Meta for property SortByMode
            /// </summary>
            public static readonly MetaPropertyKey SortByMode = new MetaPropertyKey(_parentKey, "SortByMode");
            
            /// <summary>
            /// Meta for property SortDataFirst.<br/>
            /// Meta for property SortDataFirst
            /// </summary>
            public static readonly MetaPropertyKey SortDataFirst = new MetaPropertyKey(_parentKey, "SortDataFirst");
            
            /// <summary>
            /// Meta for property SortType.<br/>
            /// Meta for property SortType
            /// </summary>
            public static readonly MetaPropertyKey SortType = new MetaPropertyKey(_parentKey, "SortType");

            /// <summary>
            /// Meta for property SortScenarioType.<br/>
            /// Meta for property SortScenarioType
            /// </summary>
            public static readonly MetaPropertyKey SortScenarioType = new MetaPropertyKey(_parentKey, "SortScenarioType");
            
            /// <summary>
            /// Meta for property UserProfileId.<br/>
            /// Meta for property UserProfileId
            /// </summary>
            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
        }
        /// <summary>
        /// Repository mirror class for view SortThemeAddition.
        /// </summary>
        public class SortThemeAddition
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing, because every member used here is static.
            /// </summary>
            public SortThemeAddition() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. Compared with SortThemeOverride, this view adds IsInstalled. The
            /// shared column names still produce separate keys because their parent differs.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("SortThemeAddition");
            /// <summary>
            /// Meta for property BasedOnMode.<br/>
            /// Meta for property BasedOnMode
            /// </summary>
            public static readonly MetaPropertyKey BasedOnMode = new MetaPropertyKey(_parentKey, "BasedOnMode");
            
            /// <summary>
            /// Meta for property IsInstalled.<br/>
            /// Meta for property IsInstalled
            /// </summary>
            public static readonly MetaPropertyKey IsInstalled = new MetaPropertyKey(_parentKey, "IsInstalled");
            
            /// <summary>
            /// Meta for property ThemeType.<br/>
            /// Meta for property ThemeType
            /// </summary>
            public static readonly MetaPropertyKey ThemeType = new MetaPropertyKey(_parentKey, "ThemeType");
            
            /// <summary>
            /// Meta for property FacilitySpecificOutputId.<br/>
            /// Meta for property FacilitySpecificOutputId
            /// </summary>
            public static readonly MetaPropertyKey FacilitySpecificOutputId = new MetaPropertyKey(_parentKey, "FacilitySpecificOutputId");
            
            /// <summary>
            /// Meta for property Id.<br/>
            /// Meta for property Id
            /// </summary>
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            /// <summary>
            /// Meta for property SurveyGroupSort.<br/>
            /// Gets the survey group sort order.
            /// </summary>
            public static readonly MetaPropertyKey SurveyGroupSort = new MetaPropertyKey(_parentKey, "SurveyGroupSort");

            /// <summary>
            /// Meta for property Name.<br/>
            /// Meta for property Name
            /// </summary>
            public static readonly MetaPropertyKey Name = new MetaPropertyKey(_parentKey, "Name");

            /// <summary>
            /// Meta for property SerializedContent.<br/>
            /// Meta for property SerializedContent
            /// </summary>
            public static readonly MetaPropertyKey SerializedContent = new MetaPropertyKey(_parentKey, "SerializedContent");

            /// <summary>
            /// Meta for property SortByMode.<br/>
            /// Meta for property SortByMode
            /// </summary>
            public static readonly MetaPropertyKey SortByMode = new MetaPropertyKey(_parentKey, "SortByMode");
            
            /// <summary>
            /// Meta for property SortDataFirst.<br/>
            /// Meta for property SortDataFirst
            /// </summary>
            public static readonly MetaPropertyKey SortDataFirst = new MetaPropertyKey(_parentKey, "SortDataFirst");

            /// <summary>
            /// Meta for property SortScenarioType.<br/>
            /// Gets the type of the sort scenario.
            /// </summary>
            public static readonly MetaPropertyKey SortScenarioType = new MetaPropertyKey(_parentKey, "SortScenarioType");

            /// <summary>
            /// Meta for property SortType.<br/>
            /// Meta for property SortType
            /// </summary>
            public static readonly MetaPropertyKey SortType = new MetaPropertyKey(_parentKey, "SortType");

            /// <summary>
            /// Meta for property ThemeAccessLevel.<br/>
            /// Meta for property ThemeAccessLevel
            /// </summary>
            public static readonly MetaPropertyKey ThemeAccessLevel = new MetaPropertyKey(_parentKey, "ThemeAccessLevel");
            
            /// <summary>
            /// Meta for property UserProfileId.<br/>
            /// Meta for property UserProfileId
            /// </summary>
            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
        }
        /// <summary>
        /// Repository mirror class for view StoredDerivationRouteContent.
        /// </summary>
        public class StoredDerivationRouteContent
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing, because every member used here is static.
            /// </summary>
            public StoredDerivationRouteContent() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. FacilityID is spelled with a capital D here, while other views use
            /// FacilityId. Each string must match its own column as written.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("StoredDerivationRouteContent");
            /// <summary>
            /// Meta for property RouteId.<br/>
            /// Meta for property RouteId
            /// </summary>
            public static readonly MetaPropertyKey RouteId = new MetaPropertyKey(_parentKey, "RouteId");
            
            /// <summary>
            /// Meta for property FacilityID.<br/>
            /// Meta for property FacilityID
            /// </summary>
            public static readonly MetaPropertyKey FacilityID = new MetaPropertyKey(_parentKey, "FacilityID");
            
            /// <summary>
            /// Meta for property RouteOrder.<br/>
            /// Meta for property RouteOrder
            /// </summary>
            public static readonly MetaPropertyKey RouteOrder = new MetaPropertyKey(_parentKey, "RouteOrder");
        }
        /// <summary>
        /// Column keys for the stored view StoredDerivationInspectionDetailsCompliance, which links
        /// a facility inspection and a test point detail inspection with an IsInferred flag.
        /// </summary>
        public class StoredDerivationInspectionDetailsCompliance
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing, because every member used here is static.
            /// </summary>
            public StoredDerivationInspectionDetailsCompliance() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. The name string has to match the stored view exactly.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("StoredDerivationInspectionDetailsCompliance");
            /// <summary>
            /// Meta for property FacilityInspectionId.<br/>
            /// Meta for property FacilityInspectionId
            /// </summary>
            public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");

            /// <summary>
            /// Meta for property TestPointDetailInspectionId.<br/>
            /// Meta for property TestPointDetailInspectionId
            /// </summary>
            public static readonly MetaPropertyKey TestPointDetailInspectionId = new MetaPropertyKey(_parentKey, "TestPointDetailInspectionId");


            /// <summary>
            /// Meta for property IsInferred.<br/>
            /// Meta for property IsInferred
            /// </summary>
            public static readonly MetaPropertyKey IsInferred = new MetaPropertyKey(_parentKey, "IsInferred");
        }
        /// <summary>
        /// Column keys for the stored view StoredDerivationFacilityAddress, which holds a facility
        /// id with a numeric street number value and an even-number flag.
        /// </summary>
        public class StoredDerivationFacilityAddress
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing, because every member used here is static.
            /// </summary>
            public StoredDerivationFacilityAddress() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. The name string has to match the stored view exactly.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("StoredDerivationFacilityAddress");
            /// <summary>
            /// Meta for property FacilityId.<br/>
            /// Gets the facility identifier.
            /// </summary>
            public static readonly MetaPropertyKey FacilityId = new MetaPropertyKey(_parentKey, "FacilityId");

            /// <summary>
            /// Meta for property StreetNumberValue.<br/>
            /// Gets the numeric value of this StreetNumber for sorting purposes.
            /// A number containing a forward slash will not be parsed
            /// </summary>
            public static readonly MetaPropertyKey StreetNumberValue = new MetaPropertyKey(_parentKey, "StreetNumberValue");

            /// <summary>
            /// Meta for property IsEvenNumbered.<br/>
            /// Gets a value indicating whether this <see cref="StreetNumberValue"/> is an even number.
            /// </summary>
            public static readonly MetaPropertyKey IsEvenNumbered = new MetaPropertyKey(_parentKey, "IsEvenNumbered");
        }
        /// <summary>
        /// Real Place Reference class for view StoredDerivationFacilityStatus.
        /// </summary>
        public class StoredDerivationFacilityStatus
        {
            /// <summary>
            /// Returns a MetaParentKey instance by invoking this class' default static constructor.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }

            /// <summary>
            /// Creating an instance does nothing, because every member used here is static.
            /// </summary>
            public StoredDerivationFacilityStatus() { }

            /// <summary>
            /// This must stay above the property keys that read it, since static initialisers run
            /// in textual order. FacilityID and FacilityInformationID use a capital D and must keep
            /// that spelling to match this view's columns.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("StoredDerivationFacilityStatus");
            /// <summary>
            /// Meta for property Active.<br/>
            /// Meta for property Active
            /// </summary>
            public static readonly MetaPropertyKey Active = new MetaPropertyKey(_parentKey, "Active");

            /// <summary>
            /// Meta for property FacilityID.<br/>
            /// Meta for property FacilityID
            /// </summary>
            public static readonly MetaPropertyKey FacilityID = new MetaPropertyKey(_parentKey, "FacilityID");

            /// <summary>
            /// Meta for property FacilityInformationID.<br/>
            /// Meta for property FacilityInformationID
            /// </summary>
            public static readonly MetaPropertyKey FacilityInformationID = new MetaPropertyKey(_parentKey, "FacilityInformationID");
        }
        public partial class StoredDerivationInspectionToInformation
        {
            /// <summary>
            /// Returns this class's parent key, which is static, so every call yields the same
            /// instance.
            /// </summary>
            public static MetaParentKey AsMetaParentKey()
            {
                return _parentKey;
            }
            /// <summary>
            /// Creating an instance does nothing.
            /// </summary>
            public StoredDerivationInspectionToInformation()
            {
            }

        }
    }
}
