/*
 * Defines, as static readonly fields, a fixed set of keys that name record types and their
 * properties, so other code can refer to a property through a field such as Wkmk.JobQueue.State
 * rather than a bare string. Each nested class builds one MetaParentKey from a name string and
 * keeps it in a private field. It then passes that parent key, together with a property name, into
 * every MetaPropertyKey it creates, so each property key carries its owning parent. The
 * non-partial classes also return their parent key through AsMetaParentKey. All keys are created
 * by static field initializers, which run top to bottom, so each parent key must stay declared
 * above the property keys that read it.
 */
namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public partial class InLineSurveyFolder
        {
            /// <summary>
            /// Only the name string given here reaches the property keys below; the C# class name
            /// does not. Renaming the class leaves the key unchanged, while editing the string
            /// changes the parent of every key in the class. The field is private, so outside code
            /// reaches these keys only through the public fields.
            /// </summary>
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("InLineSurveyFolder");
            /// <summary>
            /// Each property key pairs the shared parent key with a name string. Here the string
            /// matches the field name, but the two are independent. Renaming the field alone leaves
            /// the key's string as it was, while editing the string changes the key itself.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CreatedDateTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CreatedUserProfileId");
            /// <summary>
            /// Id, CreatedDateTime, IsDeleted, LastUpdateDateTime and similar names also appear in
            /// other classes in this file. Each occurrence is a separate object built with its own
            /// class's parent key, so Wkmk.InLineSurveyFolder.Id and Wkmk.JobQueue.Id are different
            /// keys tied to different parents.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyInspectionType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyInspectionType");
            /// <summary>
            /// The maximum and minimum mileposts are two unrelated keys here. Nothing in this code
            /// pairs them or checks that one value lies below the other; any such rule belongs to
            /// code that reads the values.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyMaximumMilepost = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyMaximumMilepost");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyMinimumMilepost = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyMinimumMilepost");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyName = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyName");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InspectionComment = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InspectionComment");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyEndDate = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyEndDate");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyStartDate = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyStartDate");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InspectionVendor = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InspectionVendor");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"IsDeleted");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LastUpdateDateTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LastUserProfileId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PipelineId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"PipelineId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ProjectManager = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ProjectManager");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveySurveyor = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveySurveyor");
            /// <summary>
            /// The point keys follow the same pattern as the milepost keys above: two separate
            /// names under one parent, with no link between them in this code.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyMinimumPoint = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyMinimumPoint");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyMaximumPoint = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyMaximumPoint");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyMinMaxAlpha = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyMinMaxAlpha");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LocationFormat = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LocationFormat");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey SeriesId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"SeriesId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSamplingFrequency = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSamplingFrequency");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineInspectionIdentifier = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineInspectionIdentifier");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineVendorIdentifier = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineVendorIdentifier");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyToolType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyToolType");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyStatus = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyStatus");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyPipeDiameter = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyPipeDiameter");
            /// <summary>
            /// Reordering the property keys among themselves is harmless, because each one reads
            /// only _parentKey and none reads another property key. Only the position of _parentKey
            /// relative to them matters.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveySourceCL = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveySourceCL");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyClusterRuleCL = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyClusterRuleCL");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyOdometerEnd = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyOdometerEnd");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyOdometerStart = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyOdometerStart");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyRatedMaxWT = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyRatedMaxWT");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyRatedMaxVelocity = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyRatedMaxVelocity");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyAvgVelocity = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyAvgVelocity");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyMinVelocity = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyMinVelocity");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyMaxVelocity = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyMaxVelocity");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyAvgTemp = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyAvgTemp");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyMinTemp = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyMinTemp");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyMaxTemp = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyMaxTemp");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveySensorSpacingMin = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveySensorSpacingMin");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveySensorSpacingMax = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveySensorSpacingMax");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveySensorCL = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveySensorCL");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyModel = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyModel");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyResolution = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyResolution");
            /// <summary>
            /// To add a property, add one more field like this under the same parent with its own
            /// name string. Two fields given the same string would build two keys from identical
            /// inputs.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InLineSurveyToolVendorCL = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InLineSurveyToolVendorCL");
        }

        /// <summary>
        /// Key set under the parent name JobService. Unlike InLineSurveyFolder, this class is a
        /// single non-partial declaration. All of its members are static, so it is used through the
        /// type and never needs an instance.
        /// </summary>
        public class JobService
        {
            /// <summary>
            /// Returns the same instance on every call: the one stored by _parentKey's initializer.
            /// The method is declared above the field, but textual order matters only among field
            /// initializers, not for methods. Reading the field from here still causes the runtime
            /// to run the type's initializers first.
            /// </summary>
            public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }
            /// <summary>
            /// Must stay above the property keys below. Static initializers run in textual order,
            /// so a key created before this line ran would receive null as its parent, because null
            /// is the field's default before assignment.
            /// </summary>
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("JobService");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey HeartbeatRecordedOn = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"HeartbeatRecordedOn");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey InstanceId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"InstanceId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LicenseKey = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LicenseKey");
        }

        /// <summary>
        /// Key set under the parent name JobQueueStates. Its members follow the same layout as
        /// JobService: a parent key accessor, the private parent key, then the property keys built
        /// from it.
        /// </summary>
        public class JobQueueStates
        {
            public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("JobQueueStates");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            /// <summary>
            /// JobQueueId is a plain property key under JobQueueStates. It holds no reference to
            /// Wkmk.JobQueue.Id or to JobQueue's parent key, so any relation between the two
            /// records is left to the code that uses these keys.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey JobQueueId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"JobQueueId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey JobId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"JobId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey JobState = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"JobState");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey JobContentSerialized = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"JobContentSerialized");
            /// <summary>
            /// JobOrderIndex only names a property. Nothing in this file gives it an order or
            /// range; any ordering of values stored under it is decided elsewhere.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey JobOrderIndex = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"JobOrderIndex");
        }

        /// <summary>
        /// Key set under the parent name JobQueue, the largest of the non-partial classes here,
        /// with twenty property keys. They are not listed alphabetically, and they need not be, as
        /// long as _parentKey stays above them.
        /// </summary>
        public class JobQueue
        {
            public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }
            /// <summary>
            /// As in every other class, this parent key instance is created once. The runtime runs
            /// a type's static initializers a single time even when several threads touch the type
            /// at once, so AsMetaParentKey always hands out the same object.
            /// </summary>
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("JobQueue");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ConfigurationId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ConfigurationId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey BullhornEndDate = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"BullhornEndDate");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey BullhornStartDate = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"BullhornStartDate");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Direction = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Direction");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey JobType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"JobType");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey StartTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"StartTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey EndTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"EndTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey EnqueueTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"EnqueueTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Error = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Error");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ImportStagingId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ImportStagingId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PauseAfterValidation = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"PauseAfterValidation");
            /// <summary>
            /// SerializedDefinition, like the other keys, holds only a parent and a name. No
            /// serialized data lives in this field; it is the key under which such data would be
            /// read or written.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey SerializedDefinition = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"SerializedDefinition");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey State = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"State");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey TriggerMethod = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"TriggerMethod");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ValidationTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ValidationTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Summary = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Summary");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"UserProfileId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Suspended = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Suspended");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PreviewEnabled = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"PreviewEnabled");
        }

        /// <summary>
        /// Key set under the parent name LayoutThemeAddition. Its SerializedContent and
        /// SerializedSettings keys, like every key here, store names rather than values.
        /// </summary>
        public class LayoutThemeAddition
        {
            public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }
            /// <summary>
            /// The string passed here is spelled identically to the class name, as in every class
            /// of the file. That match is kept by hand rather than derived, so a rename of either
            /// side has to be mirrored in the other to keep the two equal.
            /// </summary>
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("LayoutThemeAddition");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey BasedOnMode = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"BasedOnMode");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilitySpecificOutputId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"FacilitySpecificOutputId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsInstalled = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"IsInstalled");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Name = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Name");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey SerializedContent = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"SerializedContent");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey SerializedSettings = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"SerializedSettings");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ThemeAccessLevel = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ThemeAccessLevel");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ThemeType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ThemeType");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey UserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"UserProfileId");
        }

        /// <summary>
        /// Key set under the parent name LeakSurveyInformation. Several of its names start with
        /// Activate, and each is an independent key; nothing in this code links it to the similarly
        /// named keys in LeakSurveyInspection.
        /// </summary>
        public class LeakSurveyInformation
        {
            public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("LeakSurveyInformation");
            /// <summary>
            /// ActivateGasIndicatorLeakTest here and GasIndicatorLeakTest in LeakSurveyInspection
            /// are built under different parents. They are therefore distinct keys, even though the
            /// strings overlap.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateGasIndicatorLeakTest = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ActivateGasIndicatorLeakTest");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ActivateNumberOfLeaks = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ActivateNumberOfLeaks");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey AreaType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"AreaType");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CreatedDateTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CreatedUserProfileId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CustomerFirstName = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CustomerFirstName");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CustomerLastName = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CustomerLastName");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CustomerTelephoneNumber = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CustomerTelephoneNumber");
            /// <summary>
            /// FacilityInformationId names a property under this parent only. Like the other
            /// Id-suffixed keys, it is not tied to any other class's key object in this file.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityInformationId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"FacilityInformationId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"IsDeleted");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LastUpdateDateTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LastUserProfileId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakFacilityType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakFacilityType");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakSurveyInformationActivateSurveyType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakSurveyInformationActivateSurveyType");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakSurveyMeterLocation = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakSurveyMeterLocation");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakSurveyMeterNumber = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakSurveyMeterNumber");
        }

        /// <summary>
        /// Key set under the parent name LeakSurveyInspection, laid out the same way as the other
        /// non-partial classes.
        /// </summary>
        public class LeakSurveyInspection
        {
            public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("LeakSurveyInspection");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CreatedDateTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CreatedUserProfileId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityInspectionId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"FacilityInspectionId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey GasIndicatorLeakTest = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"GasIndicatorLeakTest");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"IsDeleted");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LastUpdateDateTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LastUserProfileId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakSurveyInspectionSurveyType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakSurveyInspectionSurveyType");
            /// <summary>
            /// NumberOfLeaks is built with LeakSurveyInspection's parent key. The related
            /// ActivateNumberOfLeaks key belongs to LeakSurveyInformation, so code handling both
            /// must use both fields explicitly.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey NumberOfLeaks = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"NumberOfLeaks");
        }

        /// <summary>
        /// Key set under the parent name LeakSurveyMaintenance. Its latitude, longitude, elevation
        /// and accuracy values are four separate keys with no grouping between them in this code.
        /// </summary>
        public class LeakSurveyMaintenance
        {
            public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("LeakSurveyMaintenance");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ApparentLeakLocation = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ApparentLeakLocation");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CreatedDateTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CreatedUserProfileId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityMaintenanceId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"FacilityMaintenanceId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey IsDeleted = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"IsDeleted");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUpdateDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LastUpdateDateTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LastUserProfileId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LastUserProfileId");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakClass = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakClass");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakElevation = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakElevation");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakGPSAccuracy = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakGPSAccuracy");
            /// <summary>
            /// LeakLatitude and LeakLongitude are built independently. A caller needing a position
            /// has to read both keys; nothing here keeps them paired.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakLatitude = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakLatitude");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakLongitude = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakLongitude");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakSketchID = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakSketchID");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey LeakSurveyRepairCode = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"LeakSurveyRepairCode");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PercentageGas = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"PercentageGas");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey PropertyRights = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"PropertyRights");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ReevaluationDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ReevaluationDateTime");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey SurfaceCondition = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"SurfaceCondition");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey SurfaceCovering = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"SurfaceCovering");
        }

        /// <summary>
        /// Key set under the parent name MailDrop, with four property keys and the usual accessor
        /// for the parent key.
        /// </summary>
        public class MailDrop
        {
            public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("MailDrop");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey MailContent = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"MailContent");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey CreatedDateTime = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"CreatedDateTime");
            /// <summary>
            /// Handled, like every key in this file, is a name only. Whatever type or default its
            /// value has is not fixed by this declaration.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Handled = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Handled");
        }

        /// <summary>
        /// Key set under the parent name MetaParentAddition. Its keys Parent and Name are ordinary
        /// property keys under this class's own parent. This class is not itself a MetaParentKey;
        /// it only returns one through AsMetaParentKey.
        /// </summary>
        public class MetaParentAddition
        {
            public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("MetaParentAddition");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Caption = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Caption");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey DataLevel = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"DataLevel");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FacilityType = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"FacilityType");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Name = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Name");
            /// <summary>
            /// Parent here is a property key named Parent. It does not return or reference
            /// _parentKey, and it should not be mistaken for AsMetaParentKey.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Parent = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Parent");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey ThreeLetterAlias = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"ThreeLetterAlias");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey UserCanAddProperties = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"UserCanAddProperties");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey AllowChangeLog = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"AllowChangeLog");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey FilterUsingHierarchySecurityOnSubscriptions = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"FilterUsingHierarchySecurityOnSubscriptions");
        }

        /// <summary>
        /// Key set under the parent name MetaSchemaVersion, the smallest class here with two
        /// property keys. The same rule applies as everywhere else: _parentKey must be initialized
        /// before Id and VersionId.
        /// </summary>
        public class MetaSchemaVersion
        {
            public static global::Ixrorio.Core.Primitives.MetaParentKey AsMetaParentKey() { return _parentKey; }
            private static readonly global::Ixrorio.Core.Primitives.MetaParentKey _parentKey = new global::Ixrorio.Core.Primitives.MetaParentKey("MetaSchemaVersion");
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey Id = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"Id");
            /// <summary>
            /// VersionId and Id are separate keys under the same parent. Which of them a caller
            /// reads is up to that code; this class only defines the names.
            /// </summary>
            public static readonly global::Ixrorio.Core.Primitives.MetaPropertyKey VersionId = new global::Ixrorio.Core.Primitives.MetaPropertyKey(_parentKey,"VersionId");
        }
    }
}
