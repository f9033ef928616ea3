namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Ùtë = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityAddition {
            /// <summary>
            /// Returns the parent key that every FacilityAddition property key was built with.
            /// </summary>
            public static Ùtë.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// This is declared before the property keys on purpose. Static initializers run in
            /// textual order, so it is already set when they run.
            /// </summary>
            private static readonly Ùtë.MetaParentKey _parentKey = new Ùtë.MetaParentKey("FacilityAddition");

            /// <summary>
            /// CreatedDateTime, CreatedUserProfileId, IsDeleted, LastUpdateDateTime and
            /// LastUserProfileId repeat in several record types. Each copy is a separate key
            /// because its parent differs.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey CreatedDateTime = new Ùtë.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ùtë.MetaPropertyKey CreatedUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly Ùtë.MetaPropertyKey FacilityCode = new Ùtë.MetaPropertyKey(_parentKey, "FacilityCode");
            public static readonly Ùtë.MetaPropertyKey Id = new Ùtë.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ùtë.MetaPropertyKey IsDeleted = new Ùtë.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ùtë.MetaPropertyKey IsRangeData = new Ùtë.MetaPropertyKey(_parentKey, "IsRangeData");
            public static readonly Ùtë.MetaPropertyKey IsRoutable = new Ùtë.MetaPropertyKey(_parentKey, "IsRoutable");
            public static readonly Ùtë.MetaPropertyKey IsSchedulable = new Ùtë.MetaPropertyKey(_parentKey, "IsSchedulable");
            public static readonly Ùtë.MetaPropertyKey IsSendableToFieldComputer = new Ùtë.MetaPropertyKey(_parentKey, "IsSendableToFieldComputer");
            public static readonly Ùtë.MetaPropertyKey LastUpdateDateTime = new Ùtë.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ùtë.MetaPropertyKey LastUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Ùtë.MetaPropertyKey LongName = new Ùtë.MetaPropertyKey(_parentKey, "LongName");
            public static readonly Ùtë.MetaPropertyKey Module = new Ùtë.MetaPropertyKey(_parentKey, "Module");
            /// <summary>
            /// Name, ShortName and LongName are three separate keys. The type does nothing to keep
            /// their values related.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey Name = new Ùtë.MetaPropertyKey(_parentKey, "Name");
            public static readonly Ùtë.MetaPropertyKey ShortName = new Ùtë.MetaPropertyKey(_parentKey, "ShortName");
            public static readonly Ùtë.MetaPropertyKey SortOrder = new Ùtë.MetaPropertyKey(_parentKey, "SortOrder");
        }
    }
}
