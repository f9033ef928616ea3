/*
 * Declares, under the partial Wkmk class, a metadata parent key named FacilityAddition and a
 * static MetaPropertyKey for each of its properties, every property key built from that shared
 * parent. All values come from static field initializers, which run once and in textual order, so
 * the parent key exists before any property key is constructed. Callers read the fields directly
 * or fetch the parent through AsMetaParentKey.
 */
namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Primitives = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityAddition {
            /// <summary>
            /// Hands out the private _parentKey; every call returns the same instance, created once
            /// during type initialization.
            /// </summary>
            public static Primitives.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// Must stay above the property keys: initializers run top to bottom, and a key
            /// declared earlier would be passed the field's default null instead of this parent.
            /// </summary>
            private static readonly Primitives.MetaParentKey _parentKey = new Primitives.MetaParentKey("FacilityAddition");

            /// <summary>
            /// Each key string matches its field name exactly, as in every key below; keep that
            /// pairing when adding or renaming a property.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey CreatedDateTime = new Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Primitives.MetaPropertyKey CreatedUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly Primitives.MetaPropertyKey FacilityCode = new Primitives.MetaPropertyKey(_parentKey, "FacilityCode");
            public static readonly Primitives.MetaPropertyKey Id = new Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Primitives.MetaPropertyKey IsDeleted = new Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Primitives.MetaPropertyKey IsRangeData = new Primitives.MetaPropertyKey(_parentKey, "IsRangeData");
            public static readonly Primitives.MetaPropertyKey IsRoutable = new Primitives.MetaPropertyKey(_parentKey, "IsRoutable");
            public static readonly Primitives.MetaPropertyKey IsSchedulable = new Primitives.MetaPropertyKey(_parentKey, "IsSchedulable");
            public static readonly Primitives.MetaPropertyKey IsSendableToFieldComputer = new Primitives.MetaPropertyKey(_parentKey, "IsSendableToFieldComputer");
            public static readonly Primitives.MetaPropertyKey LastUpdateDateTime = new Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Primitives.MetaPropertyKey LastUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Primitives.MetaPropertyKey LongName = new Primitives.MetaPropertyKey(_parentKey, "LongName");
            public static readonly Primitives.MetaPropertyKey Module = new Primitives.MetaPropertyKey(_parentKey, "Module");
            public static readonly Primitives.MetaPropertyKey Name = new Primitives.MetaPropertyKey(_parentKey, "Name");
            public static readonly Primitives.MetaPropertyKey ShortName = new Primitives.MetaPropertyKey(_parentKey, "ShortName");
            public static readonly Primitives.MetaPropertyKey SortOrder = new Primitives.MetaPropertyKey(_parentKey, "SortOrder");
        }
    }
}
