/*
 * Nested in Wkmk, this class declares the PipelineInformation key set: one parent key and thirteen
 * property keys. Each property key is constructed from that parent and a string equal to its field
 * name. AsMetaParentKey returns that same parent on every call.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
    public partial class Wkmk {
        [Serializable]
        public class PipelineInformation {
            /// <summary>
            /// Must precede the property keys, because static initializers run in the order they
            /// appear.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("PipelineInformation");

            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// The string is "Active", not "CurrentlyActive" as in Pipeline, so the names differ as
            /// well as the parents.
            /// </summary>
            public static readonly MetaPropertyKey Active = new MetaPropertyKey(_parentKey, "Active");

            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");

            /// <summary>
            /// The name matches the Pipeline class. The key holds only this class's parent and the
            /// "PipelineId" string.
            /// </summary>
            public static readonly MetaPropertyKey PipelineId = new MetaPropertyKey(_parentKey, "PipelineId");

            /// <summary>
            /// EffectiveDate and PermanentComment keep the PipelineInformation prefix, while
            /// SurfaceArea and TelluricCompensationRequired do not.
            /// </summary>
            public static readonly MetaPropertyKey PipelineInformationEffectiveDate = new MetaPropertyKey(_parentKey, "PipelineInformationEffectiveDate");

            public static readonly MetaPropertyKey PipelineInformationPermanentComment = new MetaPropertyKey(_parentKey, "PipelineInformationPermanentComment");

            public static readonly MetaPropertyKey SurfaceArea = new MetaPropertyKey(_parentKey, "SurfaceArea");

            /// <summary>
            /// Pipeline's related key is TelluricCompensationCurrentlyRequired. The two strings
            /// differ, so neither key matches the other.
            /// </summary>
            public static readonly MetaPropertyKey TelluricCompensationRequired = new MetaPropertyKey(_parentKey, "TelluricCompensationRequired");

            /// <summary>
            /// Images follow the same pattern as Pipeline's PipelineImages, but with this class's
            /// prefix and parent.
            /// </summary>
            public static readonly MetaPropertyKey PipelineInformationImages = new MetaPropertyKey(_parentKey, "PipelineInformationImages");
        }
    }
}
