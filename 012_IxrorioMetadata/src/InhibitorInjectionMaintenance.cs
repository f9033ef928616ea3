/*
 * Declares the metadata keys for the InhibitorInjectionMaintenance entity: a parent key naming the
 * entity, exposed through AsMetaParentKey, and property keys built from it and a name matching
 * each field. All are static and read-only, created once and shared.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public partial class Wkmk
    {
        /// <summary>
        /// InhibitorInjectionMaintenance.
        /// </summary>
        public class InhibitorInjectionMaintenance
        {
            #region Constructors & Parent Key
            /// <summary>
            /// Declared before the property keys so it is already set when their static
            /// initializers run in textual order; AsMetaParentKey returns this same instance on
            /// every call.
            /// </summary>
            private static readonly MetaParentKey _parentKey = new MetaParentKey("InhibitorInjectionMaintenance");
            public static MetaParentKey AsMetaParentKey() { return _parentKey; }
            #endregion

            #region Properties
            public static readonly MetaPropertyKey CreatedDateTime = new MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly MetaPropertyKey CreatedUserProfileId = new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// FacilityMaintenanceId and InhibitorRepairCode are the only keys here whose names do
            /// not also appear in the other entity classes shown.
            /// </summary>
            public static readonly MetaPropertyKey FacilityMaintenanceId = new MetaPropertyKey(_parentKey, "FacilityMaintenanceId");
            public static readonly MetaPropertyKey Id = new MetaPropertyKey(_parentKey, "Id");
            public static readonly MetaPropertyKey InhibitorRepairCode = new MetaPropertyKey(_parentKey, "InhibitorRepairCode");
            public static readonly MetaPropertyKey IsDeleted = new MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly MetaPropertyKey LastUpdateDateTime = new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly MetaPropertyKey LastUserProfileId = new MetaPropertyKey(_parentKey, "LastUserProfileId");
            #endregion
        }
    }
}
