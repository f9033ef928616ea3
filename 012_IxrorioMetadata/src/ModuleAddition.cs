/*
 * Nested in Wkmk, this class declares the metadata keys for ModuleAddition. It builds one parent
 * key from the name string, then one property key per field from that parent and a string equal to
 * the field's name. Callers read these static fields instead of repeating the strings.
 */
using System;
using System.Xml.Serialization;

using Ixrorio.Core.Metadata;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata {
    public partial class Wkmk {
        [Serializable]
        public class ModuleAddition {
            /// <summary>
            /// Static field initializers run in declaration order, so this field must stay above
            /// the property keys that read it.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("ModuleAddition");

            public static MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            public static readonly MetaPropertyKey Color = new MetaPropertyKey(_parentKey, "Color");

            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");

            public static readonly MetaPropertyKey IsUserDefined = new MetaPropertyKey(_parentKey, "IsUserDefined");

            public static readonly MetaPropertyKey ModuleCode = new MetaPropertyKey(_parentKey, "ModuleCode");

            public static readonly MetaPropertyKey Name = new MetaPropertyKey(_parentKey, "Name");

            public static readonly MetaPropertyKey SortOrder = new MetaPropertyKey(_parentKey, "SortOrder");
        }
    }
}
