/*
 * Nested in Wkmk, this class declares the PearsonInspection key set: one parent key and twenty-six
 * property keys, each built from that parent and a string equal to its field name. Most names
 * carry a PearsonInspection prefix. The audit keys, Id, PearsonSurveyFolderId and the last four
 * (GraphClass and the Relative ones) do not. Because every key shares one parent, the same short
 * name, such as Id, in another Wkmk class is a distinct key here.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
    public partial class Wkmk {
        [Serializable]
        public class PearsonInspection {
            /// <summary>
            /// Declared first so that static initialization assigns it before any property key
            /// below reads it.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("PearsonInspection");

            /// <summary>
            /// Returns the instance every property key in this class was constructed with.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");

            /// <summary>
            /// Elevation, GPSAccuracy, Latitude and Longitude each get their own key. None of them
            /// is derived from another here.
            /// </summary>
            public static readonly MetaPropertyKey PearsonInspectionElevation = new MetaPropertyKey(_parentKey, "PearsonInspectionElevation");

            public static readonly MetaPropertyKey PearsonInspectionGPSAccuracy = new MetaPropertyKey(_parentKey, "PearsonInspectionGPSAccuracy");

            /// <summary>
            /// IndicationClassification and IndicationScore are separate keys, and nothing here
            /// links one to the other.
            /// </summary>
            public static readonly MetaPropertyKey PearsonInspectionIndicationClassification = new MetaPropertyKey(_parentKey, "PearsonInspectionIndicationClassification");

            public static readonly MetaPropertyKey PearsonInspectionIndicationScore = new MetaPropertyKey(_parentKey, "PearsonInspectionIndicationScore");

            public static readonly MetaPropertyKey PearsonInspectionLatitude = new MetaPropertyKey(_parentKey, "PearsonInspectionLatitude");

            public static readonly MetaPropertyKey PearsonInspectionLongitude = new MetaPropertyKey(_parentKey, "PearsonInspectionLongitude");

            /// <summary>
            /// The current Milepost key sits beside the OriginalMilepost key below, and
            /// RelativeMilepost follows further down.
            /// </summary>
            public static readonly MetaPropertyKey PearsonInspectionMilepost = new MetaPropertyKey(_parentKey, "PearsonInspectionMilepost");

            /// <summary>
            /// The Original keys give milepost, point and point alpha each a key of their own, in
            /// the same layout as the current and Relative groups.
            /// </summary>
            public static readonly MetaPropertyKey PearsonInspectionOriginalMilepost = new MetaPropertyKey(_parentKey, "PearsonInspectionOriginalMilepost");

            /// <summary>
            /// Each point key is paired with an Alpha key. The pattern repeats for current,
            /// Original and Relative points, giving three Point/PointAlpha pairs in this class.
            /// </summary>
            public static readonly MetaPropertyKey PearsonInspectionOriginalPoint = new MetaPropertyKey(_parentKey, "PearsonInspectionOriginalPoint");

            public static readonly MetaPropertyKey PearsonInspectionOriginalPointAlpha = new MetaPropertyKey(_parentKey, "PearsonInspectionOriginalPointAlpha");

            /// <summary>
            /// PlotThisPoint is a separate key of its own and is not tied to any point key here.
            /// </summary>
            public static readonly MetaPropertyKey PearsonInspectionPlotThisPoint = new MetaPropertyKey(_parentKey, "PearsonInspectionPlotThisPoint");

            public static readonly MetaPropertyKey PearsonInspectionPoint = new MetaPropertyKey(_parentKey, "PearsonInspectionPoint");

            public static readonly MetaPropertyKey PearsonInspectionPointAlpha = new MetaPropertyKey(_parentKey, "PearsonInspectionPointAlpha");

            public static readonly MetaPropertyKey PearsonInspectionSurveyRemark = new MetaPropertyKey(_parentKey, "PearsonInspectionSurveyRemark");

            /// <summary>
            /// Unlike most keys in this class, this string has no Inspection segment. Its name
            /// matches the PearsonSurveyFolder class, whose keys are defined in their own file.
            /// </summary>
            public static readonly MetaPropertyKey PearsonSurveyFolderId = new MetaPropertyKey(_parentKey, "PearsonSurveyFolderId");

            /// <summary>
            /// Added after the folder key, this one keeps the PearsonInspection prefix.
            /// </summary>
            public static readonly MetaPropertyKey PearsonInspectionAttachedDocument = new MetaPropertyKey(_parentKey, "PearsonInspectionAttachedDocument");

            /// <summary>
            /// This key and the three Relative keys after it use unprefixed strings that match
            /// their field names exactly.
            /// </summary>
            public static readonly MetaPropertyKey GraphClass = new MetaPropertyKey(_parentKey, "GraphClass");

            /// <summary>
            /// The Relative group mirrors the Original group: milepost, point and point alpha.
            /// </summary>
            public static readonly MetaPropertyKey RelativeMilepost = new MetaPropertyKey(_parentKey, "RelativeMilepost");

            public static readonly MetaPropertyKey RelativePoint = new MetaPropertyKey(_parentKey, "RelativePoint");

            public static readonly MetaPropertyKey RelativePointAlpha = new MetaPropertyKey(_parentKey, "RelativePointAlpha");
        }
    }
}
