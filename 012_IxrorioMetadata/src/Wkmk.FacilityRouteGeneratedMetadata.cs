/*
 * Defines the FacilityRoute metadata: a parent key and eight property keys, each initialized once
 * from that parent in the order written.
 */
namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Primitives = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityRoute {
            /// <summary>
            /// Exposes the private parent; every call returns the same instance.
            /// </summary>
            public static Primitives.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// Stays above the property keys so their initializers see it already assigned rather
            /// than null.
            /// </summary>
            private static readonly Primitives.MetaParentKey _parentKey = new Primitives.MetaParentKey("FacilityRoute");

            public static readonly Primitives.MetaPropertyKey CreatedDateTime = new Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Primitives.MetaPropertyKey CreatedUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// A single key covers the whole list; this class declares no per-facility keys.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey FacilityIdList = new Primitives.MetaPropertyKey(_parentKey, "FacilityIdList");
            public static readonly Primitives.MetaPropertyKey Id = new Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Primitives.MetaPropertyKey IsDeleted = new Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Primitives.MetaPropertyKey LastUpdateDateTime = new Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Primitives.MetaPropertyKey LastUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Primitives.MetaPropertyKey RouteName = new Primitives.MetaPropertyKey(_parentKey, "RouteName");
        }
    }
}
