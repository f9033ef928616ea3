/*
 * Defines a fixed catalogue of metadata keys for the InLineInspection entity: one parent key
 * naming the entity and a set of property keys, each built from that parent key plus a property
 * name. Every member is static and read-only, so the keys are created once when the nested type is
 * initialized and are shared by every caller. Callers reach the entity key through AsMetaParentKey
 * and a property key by referring to its field. The property key fields depend on the parent key
 * field being set first, which holds because it is declared above them in the same class.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        /// <summary>
        /// InLineInspection.
        /// </summary>
        public class InLineInspection
        {
            #region Constructors & Parent Key
            /// <summary>
            /// Must stay above every property key field: static field initializers run in textual
            /// order, so moving it below would pass null as the parent to each MetaPropertyKey
            /// built before it. The string is the entity name the property keys are grouped under.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("InLineInspection");
            /// <summary>
            /// Returns the one shared static instance on every call rather than building a new key,
            /// so repeated calls yield the same reference.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }
            #endregion

            #region Properties
            /// <summary>
            /// Each property key pairs the shared parent key with a name that, in every entry of
            /// this list, is the same text as the field exposing it, so the field name tells which
            /// name is stored. The name alone is not unique across entities, since Id and the audit
            /// names recur in the other entity classes of this namespace, so only the parent key
            /// tells them apart.
            /// </summary>
            public static readonly MetaPropertyKey B31G = new MetaPropertyKey(_parentKey, "B31G");
            /// <summary>
            /// CreatedDateTime, CreatedUserProfileId, IsDeleted, LastUpdateDateTime and
            /// LastUserProfileId appear with the same names in each entity class shown here, giving
            /// all of them a common set of audit and deletion keys.
            /// </summary>
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            /// <summary>
            /// Most ILI-prefixed keys from here to ILIPRF have Visual-prefixed counterparts further
            /// down with the same suffixes (Depth, DepthPercentage, FeatureGrade, FeatureName,
            /// Length, Orientation, PRF), so each such measurement has two separately stored
            /// values; ILIAction, ILIInspectionPriority and ILIOdometer have no Visual partner.
            /// </summary>
            public static readonly MetaPropertyKey ILIAction = new MetaPropertyKey(_parentKey, "ILIAction");
            public static readonly MetaPropertyKey ILIDepth = new MetaPropertyKey(_parentKey, "ILIDepth");
            public static readonly MetaPropertyKey ILIDepthPercentage = new MetaPropertyKey(_parentKey, "ILIDepthPercentage");
            public static readonly MetaPropertyKey ILIFeatureGrade = new MetaPropertyKey(_parentKey, "ILIFeatureGrade");
            public static readonly MetaPropertyKey ILIFeatureName = new MetaPropertyKey(_parentKey, "ILIFeatureName");
            public static readonly MetaPropertyKey ILIInspectionPriority = new MetaPropertyKey(_parentKey, "ILIInspectionPriority");
            public static readonly MetaPropertyKey ILILength = new MetaPropertyKey(_parentKey, "ILILength");
            public static readonly MetaPropertyKey ILIOdometer = new MetaPropertyKey(_parentKey, "ILIOdometer");
            public static readonly MetaPropertyKey ILIOrientation = new MetaPropertyKey(_parentKey, "ILIOrientation");
            public static readonly MetaPropertyKey ILIPRF = new MetaPropertyKey(_parentKey, "ILIPRF");
            /// <summary>
            /// The location values (elevation, GPS accuracy, latitude, longitude, milepost, point)
            /// each get their own key rather than sharing one composite key.
            /// </summary>
            public static readonly MetaPropertyKey InLineInspectionElevation = new MetaPropertyKey(_parentKey, "InLineInspectionElevation");
            public static readonly MetaPropertyKey InLineInspectionGPSAccuracy = new MetaPropertyKey(_parentKey, "InLineInspectionGPSAccuracy");
            public static readonly MetaPropertyKey InLineInspectionLatitude = new MetaPropertyKey(_parentKey, "InLineInspectionLatitude");
            public static readonly MetaPropertyKey InLineInspectionLongitude = new MetaPropertyKey(_parentKey, "InLineInspectionLongitude");
            /// <summary>
            /// Milepost, Point and PointAlpha appear in three forms: this current set, an Original
            /// set and a Relative set further down, each as its own key, so the three sets can hold
            /// different values for one record.
            /// </summary>
            public static readonly MetaPropertyKey InLineInspectionMilepost = new MetaPropertyKey(_parentKey, "InLineInspectionMilepost");
            public static readonly MetaPropertyKey InLineInspectionPoint = new MetaPropertyKey(_parentKey, "InLineInspectionPoint");
            public static readonly MetaPropertyKey InLineInspectionPointAlpha = new MetaPropertyKey(_parentKey, "InLineInspectionPointAlpha");
            public static readonly MetaPropertyKey InLineInspectionRemark = new MetaPropertyKey(_parentKey, "InLineInspectionRemark");
            public static readonly MetaPropertyKey InLineSurveyFolderId = new MetaPropertyKey(_parentKey, "InLineSurveyFolderId");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly MetaPropertyKey Strength = new MetaPropertyKey(_parentKey, "Strength");
            /// <summary>
            /// The Visual keys mirror the ILI measurement keys above; VisualRemark pairs with
            /// InLineInspectionRemark, as there is no ILI-prefixed remark key.
            /// </summary>
            public static readonly MetaPropertyKey VisualDepth = new MetaPropertyKey(_parentKey, "VisualDepth");
            public static readonly MetaPropertyKey VisualDepthPercentage = new MetaPropertyKey(_parentKey, "VisualDepthPercentage");
            public static readonly MetaPropertyKey VisualFeatureGrade = new MetaPropertyKey(_parentKey, "VisualFeatureGrade");
            public static readonly MetaPropertyKey VisualFeatureName = new MetaPropertyKey(_parentKey, "VisualFeatureName");
            public static readonly MetaPropertyKey VisualLength = new MetaPropertyKey(_parentKey, "VisualLength");
            public static readonly MetaPropertyKey VisualOrientation = new MetaPropertyKey(_parentKey, "VisualOrientation");
            public static readonly MetaPropertyKey VisualPRF = new MetaPropertyKey(_parentKey, "VisualPRF");
            public static readonly MetaPropertyKey VisualRemark = new MetaPropertyKey(_parentKey, "VisualRemark");
            public static readonly MetaPropertyKey InLineInspectionOriginalMilepost = new MetaPropertyKey(_parentKey, "InLineInspectionOriginalMilepost");
            public static readonly MetaPropertyKey InLineInspectionOriginalPoint = new MetaPropertyKey(_parentKey, "InLineInspectionOriginalPoint");
            public static readonly MetaPropertyKey InLineInspectionOriginalPointAlpha = new MetaPropertyKey(_parentKey, "InLineInspectionOriginalPointAlpha");
            public static readonly MetaPropertyKey InLineInspectionPlotThisPoint = new MetaPropertyKey(_parentKey, "InLineInspectionPlotThisPoint");
            /// <summary>
            /// The Relative keys drop the InLineInspection prefix that the current and Original
            /// forms carry, so the field name has to be used exactly as written when referring to
            /// one.
            /// </summary>
            public static readonly MetaPropertyKey RelativeMilepost = new MetaPropertyKey(_parentKey, "RelativeMilepost");
            public static readonly MetaPropertyKey RelativePoint = new MetaPropertyKey(_parentKey, "RelativePoint");
            public static readonly MetaPropertyKey RelativePointAlpha = new MetaPropertyKey(_parentKey, "RelativePointAlpha");
            public static readonly MetaPropertyKey InLineInspectionAttachedDocument = new MetaPropertyKey(_parentKey, "InLineInspectionAttachedDocument");
            /// <summary>
            /// From here on the keys use an ILInspection prefix, distinct from both ILI and
            /// InLineInspection; the prefix is part of the stored name, so keys with alike
            /// suffixes, such as ILInspectionDescription and ILInspectionFeatureDescription, are
            /// separate entries.
            /// </summary>
            public static readonly MetaPropertyKey ILInspectionInspectionDate = new MetaPropertyKey(_parentKey, "ILInspectionInspectionDate");
            public static readonly MetaPropertyKey ILInspectionDataIdentifier = new MetaPropertyKey(_parentKey, "ILInspectionDataIdentifier");
            public static readonly MetaPropertyKey ILInspectionEventIdentifier = new MetaPropertyKey(_parentKey, "ILInspectionEventIdentifier");
            /// <summary>
            /// The US and DS keys come in matching pairs (WeldNumber, WeldOdometer, WeldDistance,
            /// AGMDistance, AGMReference), each side being an independent key.
            /// </summary>
            public static readonly MetaPropertyKey ILInspectionUSWeldNumber = new MetaPropertyKey(_parentKey, "ILInspectionUSWeldNumber");
            public static readonly MetaPropertyKey ILInspectionDSWeldNumber = new MetaPropertyKey(_parentKey, "ILInspectionDSWeldNumber");
            public static readonly MetaPropertyKey ILInspectionUSWeldOdometer = new MetaPropertyKey(_parentKey, "ILInspectionUSWeldOdometer");
            public static readonly MetaPropertyKey ILInspectionUSWeldDistance = new MetaPropertyKey(_parentKey, "ILInspectionUSWeldDistance");
            public static readonly MetaPropertyKey ILInspectionDSWeldOdometer = new MetaPropertyKey(_parentKey, "ILInspectionDSWeldOdometer");
            public static readonly MetaPropertyKey ILInspectionDSWeldDistance = new MetaPropertyKey(_parentKey, "ILInspectionDSWeldDistance");
            public static readonly MetaPropertyKey ILInspectionUSAGMDistance = new MetaPropertyKey(_parentKey, "ILInspectionUSAGMDistance");
            public static readonly MetaPropertyKey ILInspectionDSAGMDistance = new MetaPropertyKey(_parentKey, "ILInspectionDSAGMDistance");
            public static readonly MetaPropertyKey ILInspectionUSAGMReference = new MetaPropertyKey(_parentKey, "ILInspectionUSAGMReference");
            public static readonly MetaPropertyKey ILInspectionDSAGMReference = new MetaPropertyKey(_parentKey, "ILInspectionDSAGMReference");
            public static readonly MetaPropertyKey ILInspectionRAWReferenceKey = new MetaPropertyKey(_parentKey, "ILInspectionRAWReferenceKey");
            public static readonly MetaPropertyKey ILInspectionAverageDepth = new MetaPropertyKey(_parentKey, "ILInspectionAverageDepth");
            public static readonly MetaPropertyKey ILInspectionWidth = new MetaPropertyKey(_parentKey, "ILInspectionWidth");
            public static readonly MetaPropertyKey ILInspectionAnomalyTypeCL = new MetaPropertyKey(_parentKey, "ILInspectionAnomalyTypeCL");
            public static readonly MetaPropertyKey ILInspectionInternalExternalCL = new MetaPropertyKey(_parentKey, "ILInspectionInternalExternalCL");
            public static readonly MetaPropertyKey ILInspectionAnomalyExtension = new MetaPropertyKey(_parentKey, "ILInspectionAnomalyExtension");
            public static readonly MetaPropertyKey ILInspectionOvality = new MetaPropertyKey(_parentKey, "ILInspectionOvality");
            public static readonly MetaPropertyKey ILInspectionAxialOvality = new MetaPropertyKey(_parentKey, "ILInspectionAxialOvality");
            public static readonly MetaPropertyKey ILInspectionSeamOrientation = new MetaPropertyKey(_parentKey, "ILInspectionSeamOrientation");
            public static readonly MetaPropertyKey ILInspectionMeasuredWallThickness = new MetaPropertyKey(_parentKey, "ILInspectionMeasuredWallThickness");
            /// <summary>
            /// These B31G-related keys are separate from the B31G key at the top of the list; each
            /// name is stored exactly as the field is spelled.
            /// </summary>
            public static readonly MetaPropertyKey ILInspectionB31GMAOP = new MetaPropertyKey(_parentKey, "ILInspectionB31GMAOP");
            public static readonly MetaPropertyKey ILInspectionMODB31GMOAP = new MetaPropertyKey(_parentKey, "ILInspectionMODB31GMOAP");
            public static readonly MetaPropertyKey ILInspectionMODB31GERF = new MetaPropertyKey(_parentKey, "ILInspectionMODB31GERF");
            /// <summary>
            /// BPR and RPR each have Calculated, Pig and Variance keys; these are three separately
            /// stored values, and nothing in this class derives the variance from the other two.
            /// </summary>
            public static readonly MetaPropertyKey ILInspectionBPRCalculated = new MetaPropertyKey(_parentKey, "ILInspectionBPRCalculated");
            public static readonly MetaPropertyKey ILInspectionBPRPig = new MetaPropertyKey(_parentKey, "ILInspectionBPRPig");
            public static readonly MetaPropertyKey ILInspectionBurstPressure = new MetaPropertyKey(_parentKey, "ILInspectionBurstPressure");
            public static readonly MetaPropertyKey ILInspectionBPRVariance = new MetaPropertyKey(_parentKey, "ILInspectionBPRVariance");
            public static readonly MetaPropertyKey ILInspectionRPRCalculated = new MetaPropertyKey(_parentKey, "ILInspectionRPRCalculated");
            public static readonly MetaPropertyKey ILInspectionRPRPig = new MetaPropertyKey(_parentKey, "ILInspectionRPRPig");
            public static readonly MetaPropertyKey ILInspectionRPRVariance = new MetaPropertyKey(_parentKey, "ILInspectionRPRVariance");
            public static readonly MetaPropertyKey ILInspectionCoordinateIdentifier = new MetaPropertyKey(_parentKey, "ILInspectionCoordinateIdentifier");
            public static readonly MetaPropertyKey ILInspectionCertaintyInterval = new MetaPropertyKey(_parentKey, "ILInspectionCertaintyInterval");
            /// <summary>
            /// Depth, Length and Width each get an Accuracy key here, alongside the measurement
            /// keys ILIDepth, ILILength and ILInspectionWidth above.
            /// </summary>
            public static readonly MetaPropertyKey ILInspectionDepthAccuracy = new MetaPropertyKey(_parentKey, "ILInspectionDepthAccuracy");
            public static readonly MetaPropertyKey ILInspectionLengthAccuracy = new MetaPropertyKey(_parentKey, "ILInspectionLengthAccuracy");
            public static readonly MetaPropertyKey ILInspectionWidthAccuracy = new MetaPropertyKey(_parentKey, "ILInspectionWidthAccuracy");
            /// <summary>
            /// ILInspectionWithinSpecificationLF and ILInspectionControlPointLF share an LF suffix;
            /// like every key here they are names only, with no value type recorded in this class.
            /// </summary>
            public static readonly MetaPropertyKey ILInspectionWithinSpecificationLF = new MetaPropertyKey(_parentKey, "ILInspectionWithinSpecificationLF");
            public static readonly MetaPropertyKey ILInspectionFeatureDescription = new MetaPropertyKey(_parentKey, "ILInspectionFeatureDescription");
            public static readonly MetaPropertyKey ILInspectionControlPointLF = new MetaPropertyKey(_parentKey, "ILInspectionControlPointLF");
            public static readonly MetaPropertyKey ILInspectionClusterIdentifier = new MetaPropertyKey(_parentKey, "ILInspectionClusterIdentifier");
            public static readonly MetaPropertyKey ILInspectionRefEventIdentifier = new MetaPropertyKey(_parentKey, "ILInspectionRefEventIdentifier");
            public static readonly MetaPropertyKey ILInspectionIdentifier = new MetaPropertyKey(_parentKey, "ILInspectionIdentifier");
            public static readonly MetaPropertyKey ILInspectionStationReported = new MetaPropertyKey(_parentKey, "ILInspectionStationReported");
            public static readonly MetaPropertyKey ILInspectionCalibratedMeasure = new MetaPropertyKey(_parentKey, "ILInspectionCalibratedMeasure");
            public static readonly MetaPropertyKey ILInspectionDescription = new MetaPropertyKey(_parentKey, "ILInspectionDescription");
            public static readonly MetaPropertyKey ILInspectionComments = new MetaPropertyKey(_parentKey, "ILInspectionComments");
            public static readonly MetaPropertyKey ILInspectionSurveyIdentifier = new MetaPropertyKey(_parentKey, "ILInspectionSurveyIdentifier");
            public static readonly MetaPropertyKey ILInspectionMiscIdentifier = new MetaPropertyKey(_parentKey, "ILInspectionMiscIdentifier");
            /// <summary>
            /// Last key in the list; a key added after it follows the same pattern of shared parent
            /// key plus a name matching the field, and any new key must stay below the parent key
            /// declaration.
            /// </summary>
            public static readonly MetaPropertyKey ILInspectionSMYS = new MetaPropertyKey(_parentKey, "ILInspectionSMYS");

            #endregion
        }

    }

}
