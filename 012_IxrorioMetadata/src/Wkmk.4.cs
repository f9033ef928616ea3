using Meldemex.Core;
using Ixrorio.Core;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Querying;

namespace Ixrorio.Metadata
{
    public partial class Wkmk {
        public partial class CISurveyFolder {
            /// <summary>
            /// Static field initializers run in textual order, so _parentKey has to stay first in
            /// this part. A property key declared above it would be built while _parentKey is still
            /// null. This is a partial class, and the order of initializers across different parts
            /// is not defined, so every key that uses _parentKey belongs in this same part, after
            /// it.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("CISurveyFolder"); public static readonly MetaPropertyKey CISurveyAllegroSurveyInformation = new MetaPropertyKey(_parentKey,"CISurveyAllegroSurveyInformation");public static readonly MetaPropertyKey CISurveyInterval = new MetaPropertyKey(_parentKey,"CISurveyInterval");public static readonly MetaPropertyKey CISurveyMaximumMilepost = new MetaPropertyKey(_parentKey,"CISurveyMaximumMilepost");public static readonly MetaPropertyKey CISurveyMinimumPoint = new MetaPropertyKey(_parentKey,"CISurveyMinimumPoint");public static readonly MetaPropertyKey CISurveyMaximumPoint = new MetaPropertyKey(_parentKey,"CISurveyMaximumPoint");public static readonly MetaPropertyKey CISurveyMinMaxAlpha = new MetaPropertyKey(_parentKey,"CISurveyMinMaxAlpha");public static readonly MetaPropertyKey CISurveyMinimumMilepost = new MetaPropertyKey(_parentKey,"CISurveyMinimumMilepost");public static readonly MetaPropertyKey CISurveyName = new MetaPropertyKey(_parentKey,"CISurveyName");public static readonly MetaPropertyKey CISurveyCycleOn = new MetaPropertyKey(_parentKey,"CISurveyCycleOn");public static readonly MetaPropertyKey CISurveyCycleOff = new MetaPropertyKey(_parentKey,"CISurveyCycleOff");public static readonly MetaPropertyKey CISurveyMethod = new MetaPropertyKey(_parentKey,"CISurveyMethod");public static readonly MetaPropertyKey CIOnOffSynced = new MetaPropertyKey(_parentKey,"CIOnOffSynced");public static readonly MetaPropertyKey CISurveyNumberOfReadingsInSurvey = new MetaPropertyKey(_parentKey,"CISurveyNumberOfReadingsInSurvey");public static readonly MetaPropertyKey CISurveyStartDate = new MetaPropertyKey(_parentKey,"CISurveyStartDate");public static readonly MetaPropertyKey CISurveySurveyor = new MetaPropertyKey(_parentKey,"CISurveySurveyor");public static readonly MetaPropertyKey CISurveyVendor = new MetaPropertyKey(_parentKey,"CISurveyVendor");public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey,"CreatedDateTime");public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey,"CreatedUserProfileId");public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey,"Id");public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey,"IsDeleted");public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey,"LastUpdateDateTime");public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey,"LastUserProfileId");public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey,"PipelineId");public static readonly MetaPropertyKey FieldComputerSurveySettingsId = new MetaPropertyKey(_parentKey,"FieldComputerSurveySettingsId");public static readonly MetaPropertyKey LocationFormat = new MetaPropertyKey(_parentKey,"LocationFormat");public static readonly MetaPropertyKey SeriesId = new MetaPropertyKey(_parentKey,"SeriesId");
        }
        /// <summary>
        /// This class groups the keys for coupon information records. Its members are static, so
        /// they are built once when the type is first used.
        /// </summary>
        public class CouponInformation {
            /// <summary>
            /// _parentKey comes first so that the property keys after it capture a constructed
            /// parent rather than null. AsMetaParentKey returns that same shared instance. Each
            /// string passed to MetaPropertyKey is the lookup name, so renaming a C# field leaves
            /// the key unchanged, and changing a string changes the key. The Activate* keys pair
            /// with the like-named keys on CouponInspection, for example ActivateCouponNumber with
            /// CouponNumber. Those pairs rest only on their names, so renaming one side leaves its
            /// partner untouched.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("CouponInformation"); public static MetaParentKey AsMetaParentKey() { return _parentKey; } public static readonly MetaPropertyKey ActivateCorrosionDeposit = new MetaPropertyKey(_parentKey,"ActivateCorrosionDeposit");public static readonly MetaPropertyKey ActivateCorrosionProduct = new MetaPropertyKey(_parentKey,"ActivateCorrosionProduct");public static readonly MetaPropertyKey ActivateCorrosionRateCategory = new MetaPropertyKey(_parentKey,"ActivateCorrosionRateCategory");public static readonly MetaPropertyKey ActivateCouponCorrosionRate = new MetaPropertyKey(_parentKey,"ActivateCouponCorrosionRate");public static readonly MetaPropertyKey ActivateCouponNumber = new MetaPropertyKey(_parentKey,"ActivateCouponNumber");public static readonly MetaPropertyKey ActivateCouponSize = new MetaPropertyKey(_parentKey,"ActivateCouponSize");public static readonly MetaPropertyKey ActivateFinalCouponWeight = new MetaPropertyKey(_parentKey,"ActivateFinalCouponWeight");public static readonly MetaPropertyKey ActivateInitialCouponWeight = new MetaPropertyKey(_parentKey,"ActivateInitialCouponWeight");public static readonly MetaPropertyKey ActivateNACERating = new MetaPropertyKey(_parentKey,"ActivateNACERating");public static readonly MetaPropertyKey ActivateTotalExposure = new MetaPropertyKey(_parentKey,"ActivateTotalExposure");public static readonly MetaPropertyKey ActivateTreatmentProgram = new MetaPropertyKey(_parentKey,"ActivateTreatmentProgram");public static readonly MetaPropertyKey CouponCorrosionRateMaximum = new MetaPropertyKey(_parentKey,"CouponCorrosionRateMaximum");public static readonly MetaPropertyKey CouponCorrosionRateMinimum = new MetaPropertyKey(_parentKey,"CouponCorrosionRateMinimum");public static readonly MetaPropertyKey CouponMetallurgy = new MetaPropertyKey(_parentKey,"CouponMetallurgy");public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey,"CreatedDateTime");public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey,"CreatedUserProfileId");public static readonly MetaPropertyKey FacilityId = new MetaPropertyKey(_parentKey,"FacilityId");public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey,"FacilityInformationId");public static readonly MetaPropertyKey FinalCouponWeightMaximum = new MetaPropertyKey(_parentKey,"FinalCouponWeightMaximum");public static readonly MetaPropertyKey FinalCouponWeightMinimum = new MetaPropertyKey(_parentKey,"FinalCouponWeightMinimum");public static readonly MetaPropertyKey HolderType = new MetaPropertyKey(_parentKey,"HolderType");public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey,"Id");public static readonly MetaPropertyKey InitialCouponWeightMaximum = new MetaPropertyKey(_parentKey,"InitialCouponWeightMaximum");public static readonly MetaPropertyKey InitialCouponWeightMinimum = new MetaPropertyKey(_parentKey,"InitialCouponWeightMinimum");public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey,"IsDeleted");public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey,"LastUpdateDateTime");public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey,"LastUserProfileId");public static readonly MetaPropertyKey TotalExposureMaximum = new MetaPropertyKey(_parentKey,"TotalExposureMaximum");public static readonly MetaPropertyKey TotalExposureMinimum = new MetaPropertyKey(_parentKey,"TotalExposureMinimum");
        }
        /// <summary>
        /// This class groups the keys for coupon inspection records, all tied to the
        /// "CouponInspection" parent.
        /// </summary>
        public class CouponInspection {
            /// <summary>
            /// The order rule is the same as above: _parentKey is declared before every key that
            /// reads it. Names such as Id, IsDeleted and CreatedDateTime also occur on the other
            /// record types. They stay distinct keys because each one is tied to a different
            /// parent.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("CouponInspection"); public static MetaParentKey AsMetaParentKey() { return _parentKey; } public static readonly MetaPropertyKey CorrosionDeposit = new MetaPropertyKey(_parentKey,"CorrosionDeposit");public static readonly MetaPropertyKey CorrosionProduct = new MetaPropertyKey(_parentKey,"CorrosionProduct");public static readonly MetaPropertyKey CorrosionRateCategory = new MetaPropertyKey(_parentKey,"CorrosionRateCategory");public static readonly MetaPropertyKey CouponCorrosionRate = new MetaPropertyKey(_parentKey,"CouponCorrosionRate");public static readonly MetaPropertyKey CouponNumber = new MetaPropertyKey(_parentKey,"CouponNumber");public static readonly MetaPropertyKey CouponSize = new MetaPropertyKey(_parentKey,"CouponSize");public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey,"CreatedDateTime");public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey,"CreatedUserProfileId");public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey,"FacilityInspectionId");public static readonly MetaPropertyKey FinalCouponWeight = new MetaPropertyKey(_parentKey,"FinalCouponWeight");public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey,"Id");public static readonly MetaPropertyKey InitialCouponWeight = new MetaPropertyKey(_parentKey,"InitialCouponWeight");public static readonly MetaPropertyKey InstallDateTime = new MetaPropertyKey(_parentKey,"InstallDateTime");public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey,"IsDeleted");public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey,"LastUpdateDateTime");public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey,"LastUserProfileId");public static readonly MetaPropertyKey NACERating = new MetaPropertyKey(_parentKey,"NACERating");public static readonly MetaPropertyKey TotalExposure = new MetaPropertyKey(_parentKey,"TotalExposure");public static readonly MetaPropertyKey TreatmentProgram = new MetaPropertyKey(_parentKey,"TreatmentProgram");
        }
        /// <summary>
        /// This class groups the keys for coupon maintenance records.
        /// </summary>
        public class CouponMaintenance {
            /// <summary>
            /// As in the other record types, _parentKey precedes the keys that capture it. The
            /// string on each key must stay exactly as written, because other parts of the system
            /// refer to the field by that name.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("CouponMaintenance"); public static MetaParentKey AsMetaParentKey() { return _parentKey; } public static readonly MetaPropertyKey CouponRepairCode = new MetaPropertyKey(_parentKey,"CouponRepairCode");public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey,"CreatedDateTime");public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey,"CreatedUserProfileId");public static readonly MetaPropertyKey FacilityMaintenanceId = new MetaPropertyKey(_parentKey,"FacilityMaintenanceId");public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey,"Id");public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey,"IsDeleted");public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey,"LastUpdateDateTime");public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey,"LastUserProfileId");
        }
        /// <summary>
        /// This class groups the keys for crossing information records.
        /// </summary>
        public class CrossingInformation {
            /// <summary>
            /// _parentKey must stay ahead of the keys that read it. The Activate* keys here share
            /// their names, minus the prefix, with keys on CrossingInspection, such as
            /// ActivateShortedCrossing and ShortedCrossing.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("CrossingInformation"); public static MetaParentKey AsMetaParentKey() { return _parentKey; } public static readonly MetaPropertyKey ActivateMethodOfInspection = new MetaPropertyKey(_parentKey,"ActivateMethodOfInspection");public static readonly MetaPropertyKey ActivateReasonForInspection = new MetaPropertyKey(_parentKey,"ActivateReasonForInspection");public static readonly MetaPropertyKey ActivateShortedCrossing = new MetaPropertyKey(_parentKey,"ActivateShortedCrossing");public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey,"CreatedDateTime");public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey,"CreatedUserProfileId");public static readonly MetaPropertyKey CrossingType = new MetaPropertyKey(_parentKey,"CrossingType");public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey,"FacilityInformationId");public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey,"Id");public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey,"IsDeleted");public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey,"LastUpdateDateTime");public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey,"LastUserProfileId");
        }
        /// <summary>
        /// This class groups the keys for crossing inspection records.
        /// </summary>
        public class CrossingInspection {
            /// <summary>
            /// _parentKey is initialized before the keys below, which pass it to their
            /// constructors.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("CrossingInspection"); public static MetaParentKey AsMetaParentKey() { return _parentKey; } public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey,"CreatedDateTime");public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey,"CreatedUserProfileId");public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey,"FacilityInspectionId");public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey,"Id");public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey,"IsDeleted");public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey,"LastUpdateDateTime");public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey,"LastUserProfileId");public static readonly MetaPropertyKey MethodOfInspection = new MetaPropertyKey(_parentKey,"MethodOfInspection");public static readonly MetaPropertyKey ReasonForInspection = new MetaPropertyKey(_parentKey,"ReasonForInspection");public static readonly MetaPropertyKey ShortedCrossing = new MetaPropertyKey(_parentKey,"ShortedCrossing");
        }
        /// <summary>
        /// This class groups the keys for crossing maintenance records.
        /// </summary>
        public class CrossingMaintenance {
            /// <summary>
            /// _parentKey is declared ahead of the keys that read it, so none of them is built with
            /// a null parent.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("CrossingMaintenance"); public static MetaParentKey AsMetaParentKey() { return _parentKey; } public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey,"CreatedDateTime");public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey,"CreatedUserProfileId");public static readonly MetaPropertyKey CrossingRepairCode = new MetaPropertyKey(_parentKey,"CrossingRepairCode");public static readonly MetaPropertyKey FacilityMaintenanceId = new MetaPropertyKey(_parentKey,"FacilityMaintenanceId");public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey,"Id");public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey,"IsDeleted");public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey,"LastUpdateDateTime");public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey,"LastUserProfileId");
        }
        /// <summary>
        /// This class groups the keys for voltage-gradient inspection records, tied to the
        /// "DCVGInspection" parent.
        /// </summary>
        public class DCVGInspection {
            /// <summary>
            /// DCVGInspectionDateTime is placed before the audit fields, but declaration order has
            /// no bearing here beyond _parentKey staying first. What makes a key distinct is its
            /// parent together with its string. Adding a second key with the same string under this
            /// parent would give two fields for one lookup name.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("DCVGInspection"); public static MetaParentKey AsMetaParentKey() { return _parentKey; } public static readonly MetaPropertyKey DCVGInspectionDateTime = new MetaPropertyKey(_parentKey,"DCVGInspectionDateTime");public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey,"CreatedDateTime");public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey,"CreatedUserProfileId");public static readonly MetaPropertyKey DCVGInspectionElevation = new MetaPropertyKey(_parentKey,"DCVGInspectionElevation");public static readonly MetaPropertyKey DCVGInspectionGPSAccuracy = new MetaPropertyKey(_parentKey,"DCVGInspectionGPSAccuracy");public static readonly MetaPropertyKey DCVGInspectionIndicationClassification = new MetaPropertyKey(_parentKey,"DCVGInspectionIndicationClassification");public static readonly MetaPropertyKey DCVGInspectionIndicationScore = new MetaPropertyKey(_parentKey,"DCVGInspectionIndicationScore");public static readonly MetaPropertyKey DCVGInspectionLatitude = new MetaPropertyKey(_parentKey,"DCVGInspectionLatitude");public static readonly MetaPropertyKey DCVGInspectionLongitude = new MetaPropertyKey(_parentKey,"DCVGInspectionLongitude");public static readonly MetaPropertyKey DCVGInspectionMilepost = new MetaPropertyKey(_parentKey,"DCVGInspectionMilepost");public static readonly MetaPropertyKey DCVGInspectionOriginalMilepost = new MetaPropertyKey(_parentKey,"DCVGInspectionOriginalMilepost");public static readonly MetaPropertyKey DCVGInspectionOriginalPoint = new MetaPropertyKey(_parentKey,"DCVGInspectionOriginalPoint");public static readonly MetaPropertyKey DCVGInspectionOriginalPointAlpha = new MetaPropertyKey(_parentKey,"DCVGInspectionOriginalPointAlpha");public static readonly MetaPropertyKey DCVGInspectionPlotThisPoint = new MetaPropertyKey(_parentKey,"DCVGInspectionPlotThisPoint");public static readonly MetaPropertyKey DCVGInspectionPoint = new MetaPropertyKey(_parentKey,"DCVGInspectionPoint");public static readonly MetaPropertyKey DCVGInspectionPointAlpha = new MetaPropertyKey(_parentKey,"DCVGInspectionPointAlpha");public static readonly MetaPropertyKey DCVGInspectionSoilResistivity = new MetaPropertyKey(_parentKey,"DCVGInspectionSoilResistivity");public static readonly MetaPropertyKey DCVGInspectionSurveyRemark = new MetaPropertyKey(_parentKey,"DCVGInspectionSurveyRemark");public static readonly MetaPropertyKey DCVGSurveyFolderId = new MetaPropertyKey(_parentKey,"DCVGSurveyFolderId");public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey,"Id");public static readonly MetaPropertyKey IR = new MetaPropertyKey(_parentKey,"IR");public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey,"IsDeleted");public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey,"LastUpdateDateTime");public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey,"LastUserProfileId");public static readonly MetaPropertyKey OTLtoRemoteEarth = new MetaPropertyKey(_parentKey,"OTLtoRemoteEarth");public static readonly MetaPropertyKey SignalStrength = new MetaPropertyKey(_parentKey,"SignalStrength");public static readonly MetaPropertyKey DCVGInspectionAttachedDocument = new MetaPropertyKey(_parentKey,"DCVGInspectionAttachedDocument");public static readonly MetaPropertyKey GraphClass = new MetaPropertyKey(_parentKey,"GraphClass");public static readonly MetaPropertyKey GraphSignal = new MetaPropertyKey(_parentKey,"GraphSignal");public static readonly MetaPropertyKey PercentIR = new MetaPropertyKey(_parentKey,"PercentIR");public static readonly MetaPropertyKey RelativeMilepost = new MetaPropertyKey(_parentKey,"RelativeMilepost");public static readonly MetaPropertyKey RelativePoint = new MetaPropertyKey(_parentKey,"RelativePoint");public static readonly MetaPropertyKey RelativePointAlpha = new MetaPropertyKey(_parentKey,"RelativePointAlpha");
        }
        public partial class DCVGSurveyFolder {
            /// <summary>
            /// This hands out the _parentKey field of this partial class, so callers get the same
            /// instance the property keys were built with, not a new MetaParentKey with equal text.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }
        }
    }
}
