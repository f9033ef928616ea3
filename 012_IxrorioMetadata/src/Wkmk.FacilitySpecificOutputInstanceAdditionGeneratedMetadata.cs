namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Ùtë = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public partial class FacilitySpecificOutputInstanceAddition {
            /// <summary>
            /// Returns this type's parent key, the same instance on every call.
            /// </summary>
            public static Ùtë.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }
        }
    }
}
