/*
 * Nested in Wkmk, this class declares the Pipeline key set: one parent key and twenty-five
 * property keys. Each property key is built from that parent and a string equal to its field name.
 * They cover audit fields, active and telluric flags, location format, milepost and point ranges,
 * four hierarchy levels, code, name, size, right of way, footage and images. AsMetaParentKey
 * returns the parent shared by all of them.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
    public partial class Wkmk {
        [Serializable]
        public class Pipeline {
            /// <summary>
            /// Static initializers run in declaration order. The property keys below read this
            /// field, so it must come first.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("Pipeline");

            /// <summary>
            /// Hands out the single parent instance created at type initialization.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            /// <summary>
            /// Both flags carry "Currently" in their names. PipelineInformation holds the similarly
            /// named Active and TelluricCompensationRequired keys as separate keys under its own
            /// parent.
            /// </summary>
            public static readonly MetaPropertyKey CurrentlyActive = new MetaPropertyKey(_parentKey, "CurrentlyActive");

            public static readonly MetaPropertyKey TelluricCompensationCurrentlyRequired = new MetaPropertyKey(_parentKey, "TelluricCompensationCurrentlyRequired");

            /// <summary>
            /// DefaultLocationFormat differs in name from PearsonSurveyFolder's LocationFormat key.
            /// </summary>
            public static readonly MetaPropertyKey DefaultLocationFormat = new MetaPropertyKey(_parentKey, "DefaultLocationFormat");

            /// <summary>
            /// StartingMilepost is declared further down, so the two milepost bounds are not
            /// adjacent in this list.
            /// </summary>
            public static readonly MetaPropertyKey EndingMilepost = new MetaPropertyKey(_parentKey, "EndingMilepost");

            /// <summary>
            /// Hierarchy keys run from level 2 to level 5, and no HierarchyLevel1 key is declared
            /// in this class.
            /// </summary>
            public static readonly MetaPropertyKey HierarchyLevel2 = new MetaPropertyKey(_parentKey, "HierarchyLevel2");

            public static readonly MetaPropertyKey HierarchyLevel3 = new MetaPropertyKey(_parentKey, "HierarchyLevel3");

            public static readonly MetaPropertyKey HierarchyLevel4 = new MetaPropertyKey(_parentKey, "HierarchyLevel4");

            public static readonly MetaPropertyKey HierarchyLevel5 = new MetaPropertyKey(_parentKey, "HierarchyLevel5");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");

            public static readonly MetaPropertyKey PipelineCode = new MetaPropertyKey(_parentKey, "PipelineCode");

            /// <summary>
            /// PipelineEndPoint and PipelinePoint each have an Alpha partner, giving two
            /// point/alpha pairs.
            /// </summary>
            public static readonly MetaPropertyKey PipelineEndPoint = new MetaPropertyKey(_parentKey, "PipelineEndPoint");

            public static readonly MetaPropertyKey PipelineEndPointAlpha = new MetaPropertyKey(_parentKey, "PipelineEndPointAlpha");

            public static readonly MetaPropertyKey PipelineName = new MetaPropertyKey(_parentKey, "PipelineName");

            public static readonly MetaPropertyKey PipelinePoint = new MetaPropertyKey(_parentKey, "PipelinePoint");

            public static readonly MetaPropertyKey PipelinePointAlpha = new MetaPropertyKey(_parentKey, "PipelinePointAlpha");

            public static readonly MetaPropertyKey PipelineSize = new MetaPropertyKey(_parentKey, "PipelineSize");

            /// <summary>
            /// RightOfWayId is a key like the others, holding only this parent and its name string.
            /// </summary>
            public static readonly MetaPropertyKey RightOfWayId = new MetaPropertyKey(_parentKey, "RightOfWayId");

            public static readonly MetaPropertyKey StartingMilepost = new MetaPropertyKey(_parentKey, "StartingMilepost");

            public static readonly MetaPropertyKey TotalFootage = new MetaPropertyKey(_parentKey, "TotalFootage");

            /// <summary>
            /// PipelineImages is appended after the alphabetical run of keys.
            /// </summary>
            public static readonly MetaPropertyKey PipelineImages = new MetaPropertyKey(_parentKey, "PipelineImages");
        }
    }
}
