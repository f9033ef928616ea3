namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Ùtë = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityMaintenance {
            /// <summary>
            /// Returns the parent key that all FacilityMaintenance property keys share.
            /// </summary>
            public static Ùtë.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// This must stay above the property keys. Static initializers run in textual order, so
            /// a key declared earlier would get a null parent.
            /// </summary>
            private static readonly Ùtë.MetaParentKey _parentKey = new Ùtë.MetaParentKey("FacilityMaintenance");

            public static readonly Ùtë.MetaPropertyKey CreatedDateTime = new Ùtë.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ùtë.MetaPropertyKey CreatedUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            /// <summary>
            /// This name mirrors LinkedMaintenanceCount in FacilityInspection. Each is keyed under
            /// its own parent.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey LinkedInspectionCount = new Ùtë.MetaPropertyKey(_parentKey, "LinkedInspectionCount");
            public static readonly Ùtë.MetaPropertyKey FacilityId = new Ùtë.MetaPropertyKey(_parentKey, "FacilityId");
            public static readonly Ùtë.MetaPropertyKey FacilityMaintenanceReferenceNumber = new Ùtë.MetaPropertyKey(_parentKey, "FacilityMaintenanceReferenceNumber");
            /// <summary>
            /// The Corrected, Found and Initiated date keys differ only in the middle of their
            /// names. Each one is its own key.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey FacilityMaintenanceRepairCorrectedDateTime = new Ùtë.MetaPropertyKey(_parentKey, "FacilityMaintenanceRepairCorrectedDateTime");
            public static readonly Ùtë.MetaPropertyKey FacilityMaintenanceRepairFoundDateTime = new Ùtë.MetaPropertyKey(_parentKey, "FacilityMaintenanceRepairFoundDateTime");
            public static readonly Ùtë.MetaPropertyKey FacilityMaintenanceRepairInitiatedDateTime = new Ùtë.MetaPropertyKey(_parentKey, "FacilityMaintenanceRepairInitiatedDateTime");
            public static readonly Ùtë.MetaPropertyKey FacilityMaintenanceRepairRemark = new Ùtë.MetaPropertyKey(_parentKey, "FacilityMaintenanceRepairRemark");
            public static readonly Ùtë.MetaPropertyKey Id = new Ùtë.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ùtë.MetaPropertyKey IsDeleted = new Ùtë.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ùtë.MetaPropertyKey LastUpdateDateTime = new Ùtë.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ùtë.MetaPropertyKey LastUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Ùtë.MetaPropertyKey FacilityMaintenanceAttachedDocument = new Ùtë.MetaPropertyKey(_parentKey, "FacilityMaintenanceAttachedDocument");
            public static readonly Ùtë.MetaPropertyKey MaintenanceStatus = new Ùtë.MetaPropertyKey(_parentKey, "MaintenanceStatus");
            public static readonly Ùtë.MetaPropertyKey MostRecentMaintenance = new Ùtë.MetaPropertyKey(_parentKey, "MostRecentMaintenance");
            public static readonly Ùtë.MetaPropertyKey RepairPriority = new Ùtë.MetaPropertyKey(_parentKey, "RepairPriority");
            public static readonly Ùtë.MetaPropertyKey Technician = new Ùtë.MetaPropertyKey(_parentKey, "Technician");
            public static readonly Ùtë.MetaPropertyKey FacilityMaintenanceImages = new Ùtë.MetaPropertyKey(_parentKey, "FacilityMaintenanceImages");
            /// <summary>
            /// PreLinkId and InspectionLinkId are separate keys. This PreLinkId also shares its
            /// name with FacilityInspection's, but the parent differs.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey PreLinkId = new Ùtë.MetaPropertyKey(_parentKey, "PreLinkId");
            public static readonly Ùtë.MetaPropertyKey InspectionLinkId = new Ùtë.MetaPropertyKey(_parentKey, "InspectionLinkId");
        }
    }
}
