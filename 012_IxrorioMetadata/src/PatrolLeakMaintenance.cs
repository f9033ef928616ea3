/*
 * Nested in Wkmk, this class declares the PatrolLeakMaintenance key set: one parent key and eight
 * property keys. Each property key pairs that parent with its field's name. Only
 * FacilityMaintenanceId and PipelinePatrolRepairCode are specific to this class; the rest repeat
 * names used across the sibling key classes.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
    public partial class Wkmk {
        [Serializable]
        public class PatrolLeakMaintenance {
            /// <summary>
            /// Must stay above the property keys, since static initializers run in the order
            /// written.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("PatrolLeakMaintenance");

            /// <summary>
            /// Returns the shared parent instance, the same one every property key in this class
            /// was built with.
            /// </summary>
            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            public static readonly MetaPropertyKey FacilityMaintenanceId = new MetaPropertyKey(_parentKey, "FacilityMaintenanceId");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");

            /// <summary>
            /// Built like the others: this class's parent plus a string identical to the field
            /// name.
            /// </summary>
            public static readonly MetaPropertyKey PipelinePatrolRepairCode = new MetaPropertyKey(_parentKey, "PipelinePatrolRepairCode");
        }
    }
}
