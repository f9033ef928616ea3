/*
 * Nested in Wkmk, this class declares the PatrolLeakInformation key set: one parent key created at
 * type initialization and thirteen property keys. Each property key pairs that parent with a
 * string equal to its field's name. AsMetaParentKey hands back the very instance passed to every
 * property key here, so a caller can group these keys by parent.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
    public partial class Wkmk {
        [Serializable]
        public class PatrolLeakInformation {
            /// <summary>
            /// Static initializers run top to bottom. Moving this below any property key would
            /// construct that key before this field is assigned.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("PatrolLeakInformation");

            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// The four Activate-prefixed names repeat PatrolLeakInspection's ApparatusUsed,
            /// InspectionMethod, InstrumentSerialNumber and OnlyCrossingsSurveyed with a prefix.
            /// They are still separate keys under this class's parent.
            /// </summary>
            public static readonly MetaPropertyKey ActivateApparatusUsed = new MetaPropertyKey(_parentKey, "ActivateApparatusUsed");

            public static readonly MetaPropertyKey ActivateInspectionMethod = new MetaPropertyKey(_parentKey, "ActivateInspectionMethod");

            public static readonly MetaPropertyKey ActivateInstrumentSerialNumber = new MetaPropertyKey(_parentKey, "ActivateInstrumentSerialNumber");

            public static readonly MetaPropertyKey ActivateOnlyCrossingsSurveyed = new MetaPropertyKey(_parentKey, "ActivateOnlyCrossingsSurveyed");

            /// <summary>
            /// The Created and LastUpdate/LastUser keys recur with identical strings in the sibling
            /// classes. Each copy differs only by the parent key it is constructed with.
            /// </summary>
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");

            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");

            public static readonly MetaPropertyKey FacilityInformationId = new MetaPropertyKey(_parentKey, "FacilityInformationId");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");

            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");

            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");

            public static readonly MetaPropertyKey Odorized = new MetaPropertyKey(_parentKey, "Odorized");

            public static readonly MetaPropertyKey PatrolLeakInformationActivateSurveyType = new MetaPropertyKey(_parentKey, "PatrolLeakInformationActivateSurveyType");
        }
    }
}
