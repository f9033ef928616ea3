/*
 * Supplies the metadata keys for the FacilityMaintenance entity: one private parent key and a
 * public static MetaPropertyKey per maintenance property, each created with that parent and a
 * string identical to the field name. The static initializers run once and in the order written,
 * which is why _parentKey comes first. Callers use the fields directly as keys, or AsMetaParentKey
 * to get the parent itself.
 */
namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Primitives = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityMaintenance {
            /// <summary>
            /// Returns the private parent key instance; no new key is created per call.
            /// </summary>
            public static Primitives.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// Needs to precede all property keys, since an initializer above it would read
            /// _parentKey before assignment and pass null.
            /// </summary>
            private static readonly Primitives.MetaParentKey _parentKey = new Primitives.MetaParentKey("FacilityMaintenance");

            public static readonly Primitives.MetaPropertyKey CreatedDateTime = new Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Primitives.MetaPropertyKey CreatedUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// Out of alphabetical order, like the last three keys; placement does not affect key
            /// values as long as it stays below _parentKey.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey LinkedInspectionCount = new Primitives.MetaPropertyKey(_parentKey, "LinkedInspectionCount");
            public static readonly Primitives.MetaPropertyKey FacilityId = new Primitives.MetaPropertyKey(_parentKey, "FacilityId");
            public static readonly Primitives.MetaPropertyKey FacilityMaintenanceReferenceNumber = new Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceReferenceNumber");
            /// <summary>
            /// The found, initiated and corrected repair timestamps are three separate keys;
            /// nothing here links or orders them.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey FacilityMaintenanceRepairCorrectedDateTime = new Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceRepairCorrectedDateTime");
            public static readonly Primitives.MetaPropertyKey FacilityMaintenanceRepairFoundDateTime = new Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceRepairFoundDateTime");
            public static readonly Primitives.MetaPropertyKey FacilityMaintenanceRepairInitiatedDateTime = new Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceRepairInitiatedDateTime");
            public static readonly Primitives.MetaPropertyKey FacilityMaintenanceRepairRemark = new Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceRepairRemark");
            public static readonly Primitives.MetaPropertyKey Id = new Primitives.MetaPropertyKey(_parentKey, "Id");
            public static readonly Primitives.MetaPropertyKey IsDeleted = new Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Primitives.MetaPropertyKey LastUpdateDateTime = new Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Primitives.MetaPropertyKey LastUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            /// <summary>
            /// Singular-named key for attached documents, distinct from the
            /// FacilityMaintenanceImages key further down.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey FacilityMaintenanceAttachedDocument = new Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceAttachedDocument");
            public static readonly Primitives.MetaPropertyKey MaintenanceStatus = new Primitives.MetaPropertyKey(_parentKey, "MaintenanceStatus");
            public static readonly Primitives.MetaPropertyKey MostRecentMaintenance = new Primitives.MetaPropertyKey(_parentKey, "MostRecentMaintenance");
            public static readonly Primitives.MetaPropertyKey RepairPriority = new Primitives.MetaPropertyKey(_parentKey, "RepairPriority");
            public static readonly Primitives.MetaPropertyKey Technician = new Primitives.MetaPropertyKey(_parentKey, "Technician");
            public static readonly Primitives.MetaPropertyKey FacilityMaintenanceImages = new Primitives.MetaPropertyKey(_parentKey, "FacilityMaintenanceImages");
            /// <summary>
            /// PreLinkId and InspectionLinkId are separate keys; PreLinkId shares its string with
            /// the FacilityInspection key but is bound to this class's parent.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey PreLinkId = new Primitives.MetaPropertyKey(_parentKey, "PreLinkId");
            public static readonly Primitives.MetaPropertyKey InspectionLinkId = new Primitives.MetaPropertyKey(_parentKey, "InspectionLinkId");
        }
    }
}
