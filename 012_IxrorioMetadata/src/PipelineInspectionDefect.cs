/*
 * Nested in Wkmk, this class declares the PipelineInspectionDefect key set: one parent key and
 * fourteen property keys. Each property key pairs that parent with a string equal to its field
 * name. Besides the shared audit keys, they describe defect size and type, distance from a
 * reference station, an inspection reference, a crack or pit count and an o'clock position.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
    public partial class Wkmk {
        [Serializable]
        public class PipelineInspectionDefect {
            /// <summary>
            /// This field is declared first so it is set before the property keys below are built
            /// from it.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("PipelineInspectionDefect");

            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            /// <summary>
            /// Length, MaxDepth, Type and Width share the Defect prefix. Each is an independent
            /// key.
            /// </summary>
            public static readonly MetaPropertyKey DefectLength = new MetaPropertyKey(_parentKey, "DefectLength");

            public static readonly MetaPropertyKey DefectMaxDepth = new MetaPropertyKey(_parentKey, "DefectMaxDepth");

            public static readonly MetaPropertyKey DefectType = new MetaPropertyKey(_parentKey, "DefectType");

            public static readonly MetaPropertyKey DefectWidth = new MetaPropertyKey(_parentKey, "DefectWidth");

            /// <summary>
            /// DistanceFromReferenceStation has no Defect prefix; its string matches the field
            /// exactly.
            /// </summary>
            public static readonly MetaPropertyKey DistanceFromReferenceStation = new MetaPropertyKey(_parentKey, "DistanceFromReferenceStation");

            /// <summary>
            /// The same "FacilityInspectionId" string appears in PatrolLeakInspection. The two keys
            /// differ only by parent.
            /// </summary>
            public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");

            /// <summary>
            /// The name string keeps "AndOr" exactly as the field is spelled.
            /// </summary>
            public static readonly MetaPropertyKey NumberOfCracksAndOrPits = new MetaPropertyKey(_parentKey, "NumberOfCracksAndOrPits");

            /// <summary>
            /// The string begins with "OClock", the same as the field name.
            /// </summary>
            public static readonly MetaPropertyKey OClockPosition = new MetaPropertyKey(_parentKey, "OClockPosition");
        }
    }
}
