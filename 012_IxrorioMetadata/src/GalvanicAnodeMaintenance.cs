/*
 * Declares the GalvanicAnodeMaintenance parent key and eight property keys built on it inside a
 * partial class; the parent key is private to the class, while each property key is a public
 * static field.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        public partial class GalvanicAnodeMaintenance
        {
            /// <summary>
            /// Must precede the property keys: static initializers run in textual order, and a
            /// later declaration would hand each constructor a null parent.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("GalvanicAnodeMaintenance");

            /// <summary>
            /// These name strings match the audit-style keys in InhibitorInjectionInformation, but
            /// every key here is built on this class's own parent key.
            /// </summary>
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly MetaPropertyKey FacilityMaintenanceId = new MetaPropertyKey(_parentKey, "FacilityMaintenanceId");
            public static readonly MetaPropertyKey GalvanicAnodeRepairCode = new MetaPropertyKey(_parentKey, "GalvanicAnodeRepairCode");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
        }
    }
}
