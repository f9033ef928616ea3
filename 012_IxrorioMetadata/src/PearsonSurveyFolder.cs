/*
 * Nested in Wkmk, this class declares the PearsonSurveyFolder key set: one parent key and nineteen
 * property keys, each built from that parent and its field's name. Besides the audit keys it
 * covers milepost and point bounds, survey details, a pipeline reference, a location format and a
 * series id. AsMetaParentKey returns the shared parent instance.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
    public partial class Wkmk {
        [Serializable]
        public class PearsonSurveyFolder {
            /// <summary>
            /// Stays above the property keys so it is assigned before they are constructed.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("PearsonSurveyFolder");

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
            /// Maximum is listed before Minimum here. Only the field order differs; each key stands
            /// alone.
            /// </summary>
            public static readonly MetaPropertyKey PearsonSurveyMaximumMilepost = new MetaPropertyKey(_parentKey, "PearsonSurveyMaximumMilepost");

            public static readonly MetaPropertyKey PearsonSurveyMinimumMilepost = new MetaPropertyKey(_parentKey, "PearsonSurveyMinimumMilepost");

            public static readonly MetaPropertyKey PearsonSurveyName = new MetaPropertyKey(_parentKey, "PearsonSurveyName");

            /// <summary>
            /// The name string keeps the lower-case "in" exactly as the field name does.
            /// </summary>
            public static readonly MetaPropertyKey PearsonSurveyNumberOfReadingsinSurvey = new MetaPropertyKey(_parentKey, "PearsonSurveyNumberOfReadingsinSurvey");

            public static readonly MetaPropertyKey PearsonSurveyStartDate = new MetaPropertyKey(_parentKey, "PearsonSurveyStartDate");

            public static readonly MetaPropertyKey PearsonSurveySurveyor = new MetaPropertyKey(_parentKey, "PearsonSurveySurveyor");

            public static readonly MetaPropertyKey PearsonSurveyVendor = new MetaPropertyKey(_parentKey, "PearsonSurveyVendor");

            /// <summary>
            /// The name matches the Pipeline class's name. The key itself only carries this parent
            /// and the string.
            /// </summary>
            public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");

            /// <summary>
            /// Point bounds come as a Minimum/Maximum pair sharing a single MinMaxAlpha key,
            /// whereas PearsonInspection gives each point its own Alpha key.
            /// </summary>
            public static readonly MetaPropertyKey PearsonSurveyMinimumPoint = new MetaPropertyKey(_parentKey, "PearsonSurveyMinimumPoint");

            public static readonly MetaPropertyKey PearsonSurveyMaximumPoint = new MetaPropertyKey(_parentKey, "PearsonSurveyMaximumPoint");

            public static readonly MetaPropertyKey PearsonSurveyMinMaxAlpha = new MetaPropertyKey(_parentKey, "PearsonSurveyMinMaxAlpha");

            /// <summary>
            /// Its string differs from Pipeline's DefaultLocationFormat, so the two are distinct
            /// keys even apart from their parents.
            /// </summary>
            public static readonly MetaPropertyKey LocationFormat = new MetaPropertyKey(_parentKey, "LocationFormat");

            /// <summary>
            /// SeriesId is the last key declared, and nothing else here refers to it.
            /// </summary>
            public static readonly MetaPropertyKey SeriesId = new MetaPropertyKey(_parentKey, "SeriesId");
        }
    }
}
