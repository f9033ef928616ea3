namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Ùtë = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityInformation {
            /// <summary>
            /// Returns the single parent key shared by all FacilityInformation property keys.
            /// </summary>
            public static Ùtë.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// This must precede the property keys. Static initializers run top to bottom, and any
            /// key above this line would get a null parent.
            /// </summary>
            private static readonly Ùtë.MetaParentKey _parentKey = new Ùtë.MetaParentKey("FacilityInformation");

            public static readonly Ùtë.MetaPropertyKey Account = new Ùtë.MetaPropertyKey(_parentKey, "Account");
            public static readonly Ùtë.MetaPropertyKey AlignmentSheetNumber = new Ùtë.MetaPropertyKey(_parentKey, "AlignmentSheetNumber");
            public static readonly Ùtë.MetaPropertyKey CreatedDateTime = new Ùtë.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ùtë.MetaPropertyKey CreatedUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly Ùtë.MetaPropertyKey EffectiveDate = new Ùtë.MetaPropertyKey(_parentKey, "EffectiveDate");
            public static readonly Ùtë.MetaPropertyKey FacilityActive = new Ùtë.MetaPropertyKey(_parentKey, "FacilityActive");
            /// <summary>
            /// This key's parent is FacilityInformation. It is not the same key as FacilityId in
            /// the inspection, maintenance or pipeline records, even though the name text matches.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey FacilityId = new Ùtë.MetaPropertyKey(_parentKey, "FacilityId");
            public static readonly Ùtë.MetaPropertyKey FacilityPopulationClassification = new Ùtë.MetaPropertyKey(_parentKey, "FacilityPopulationClassification");
            public static readonly Ùtë.MetaPropertyKey Id = new Ùtë.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ùtë.MetaPropertyKey InstallationDate = new Ùtë.MetaPropertyKey(_parentKey, "InstallationDate");
            public static readonly Ùtë.MetaPropertyKey IsDeleted = new Ùtë.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ùtë.MetaPropertyKey LastUpdateDateTime = new Ùtë.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ùtë.MetaPropertyKey LastUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Ùtë.MetaPropertyKey Manufacturer = new Ùtë.MetaPropertyKey(_parentKey, "Manufacturer");
            public static readonly Ùtë.MetaPropertyKey Model = new Ùtë.MetaPropertyKey(_parentKey, "Model");
            public static readonly Ùtë.MetaPropertyKey PermanentComment = new Ùtë.MetaPropertyKey(_parentKey, "PermanentComment");
            public static readonly Ùtë.MetaPropertyKey ScheduleSettings = new Ùtë.MetaPropertyKey(_parentKey, "ScheduleSettings");
            public static readonly Ùtë.MetaPropertyKey SerialNumber = new Ùtë.MetaPropertyKey(_parentKey, "SerialNumber");
            /// <summary>
            /// This name differs only by its prefix from FacilityInspectionImages and
            /// FacilityMaintenanceImages. The parents differ as well, so the three never collide.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey FacilityInformationImages = new Ùtë.MetaPropertyKey(_parentKey, "FacilityInformationImages");
        }
    }
}
