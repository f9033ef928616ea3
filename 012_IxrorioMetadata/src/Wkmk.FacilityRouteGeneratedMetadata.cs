namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Ùtë = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityRoute {
            /// <summary>
            /// Returns the parent key shared by the FacilityRoute property keys.
            /// </summary>
            public static Ùtë.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// Declared before the keys below because static initializers run top to bottom. Moved
            /// lower, this would still be null when those keys are built.
            /// </summary>
            private static readonly Ùtë.MetaParentKey _parentKey = new Ùtë.MetaParentKey("FacilityRoute");

            public static readonly Ùtë.MetaPropertyKey CreatedDateTime = new Ùtë.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ùtë.MetaPropertyKey CreatedUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// This is a single key for the whole FacilityIdList field, not one key for each
            /// facility.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey FacilityIdList = new Ùtë.MetaPropertyKey(_parentKey, "FacilityIdList");
            public static readonly Ùtë.MetaPropertyKey Id = new Ùtë.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ùtë.MetaPropertyKey IsDeleted = new Ùtë.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ùtë.MetaPropertyKey LastUpdateDateTime = new Ùtë.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ùtë.MetaPropertyKey LastUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Ùtë.MetaPropertyKey RouteName = new Ùtë.MetaPropertyKey(_parentKey, "RouteName");
        }
    }
}
