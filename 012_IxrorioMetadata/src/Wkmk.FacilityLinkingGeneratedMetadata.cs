namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Ùtë = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityLinking {
            /// <summary>
            /// Returns the parent key shared by the three FacilityLinking keys.
            /// </summary>
            public static Ùtë.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// This must come before the keys below. Static initializers run in order, and a key
            /// above this line would get a null parent.
            /// </summary>
            private static readonly Ùtë.MetaParentKey _parentKey = new Ùtë.MetaParentKey("FacilityLinking");

            /// <summary>
            /// The string is "FacilityID" with a capital D. That is unlike the "FacilityId" used in
            /// the other record types, so the exact casing must be kept when editing.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey FacilityID = new Ùtë.MetaPropertyKey(_parentKey, "FacilityID");
            public static readonly Ùtë.MetaPropertyKey Id = new Ùtë.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ùtë.MetaPropertyKey LinkId = new Ùtë.MetaPropertyKey(_parentKey, "LinkId");
        }
    }
}
