/*
 * Nested in Wkmk, this class declares the PatrolLeakInspection key set: one shared parent key and
 * twelve property keys. Each property key is constructed from that parent and a string equal to
 * its field name. AsMetaParentKey returns that same parent on every call.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
    public partial class Wkmk {
        [Serializable]
        public class PatrolLeakInspection {
            /// <summary>
            /// This field is declared before the property keys because static initializers run in
            /// declaration order.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("PatrolLeakInspection");

            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// Same name string as the ActivateApparatusUsed counterpart in PatrolLeakInformation,
            /// minus the prefix, and under a different parent.
            /// </summary>
            public static readonly MetaPropertyKey ApparatusUsed = new MetaPropertyKey(_parentKey, "ApparatusUsed");

            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            public static readonly MetaPropertyKey FacilityInspectionId = new MetaPropertyKey(_parentKey, "FacilityInspectionId");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey InspectionMethod = new MetaPropertyKey(_parentKey, "InspectionMethod");

            public static readonly MetaPropertyKey InstrumentSerialNumber = new MetaPropertyKey(_parentKey, "InstrumentSerialNumber");

            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");

            public static readonly MetaPropertyKey OnlyCrossingsSurveyed = new MetaPropertyKey(_parentKey, "OnlyCrossingsSurveyed");

            /// <summary>
            /// The string is prefixed with the class name, so it differs from
            /// PatrolLeakInformation's PatrolLeakInformationActivateSurveyType key.
            /// </summary>
            public static readonly MetaPropertyKey PatrolLeakInspectionSurveyType = new MetaPropertyKey(_parentKey, "PatrolLeakInspectionSurveyType");
        }
    }
}
