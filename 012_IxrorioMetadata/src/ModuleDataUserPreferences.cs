/*
 * Nested in Wkmk, this class declares the ModuleDataUserPreferences key set: a single parent key
 * and five property keys. Each property key is built from that parent and its field's name.
 * AsMetaParentKey returns the same parent instance on every call.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
    public partial class Wkmk {
        [Serializable]
        public class ModuleDataUserPreferences {
            /// <summary>
            /// This field is declared first so it is assigned before the property keys below are
            /// constructed from it.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ModuleDataUserPreferences");

            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            public static readonly MetaPropertyKey Content = new MetaPropertyKey(_parentKey, "Content");

            public static readonly MetaPropertyKey FacilitySpecificOutputInstanceId = new MetaPropertyKey(_parentKey, "FacilitySpecificOutputInstanceId");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            /// <summary>
            /// The name string keeps the upper-case TYPE suffix exactly as the field is spelled.
            /// </summary>
            public static readonly MetaPropertyKey ModuleDataUserPreferencesTYPE = new MetaPropertyKey(_parentKey, "ModuleDataUserPreferencesTYPE");

            public static readonly MetaPropertyKey UserProfileId = new MetaPropertyKey(_parentKey, "UserProfileId");
        }
    }
}
