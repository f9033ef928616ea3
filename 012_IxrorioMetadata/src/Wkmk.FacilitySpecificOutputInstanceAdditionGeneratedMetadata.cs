/*
 * Adds to the partial FacilitySpecificOutputInstanceAddition class a static accessor that returns
 * its _parentKey.
 */
namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Primitives = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public partial class FacilitySpecificOutputInstanceAddition {
            public static Primitives.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }
        }
    }
}
