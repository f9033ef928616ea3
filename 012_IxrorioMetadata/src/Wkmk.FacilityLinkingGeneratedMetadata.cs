/*
 * Defines the FacilityLinking metadata: a parent key and three property keys, each built from that
 * parent once, in declaration order, during type initialization.
 */
namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Primitives = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityLinking {
            public static Primitives.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            private static readonly Primitives.MetaParentKey _parentKey = new Primitives.MetaParentKey("FacilityLinking");

            /// <summary>
            /// The key string keeps the upper-case FacilityID spelling, which differs from the
            /// FacilityId strings in the sibling classes.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey FacilityID = new Primitives.MetaPropertyKey(_parentKey, "FacilityID");
            public static readonly Primitives.MetaPropertyKey Id = new Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Primitives.MetaPropertyKey LinkId = new Primitives.MetaPropertyKey(_parentKey, "LinkId");
        }
    }
}
