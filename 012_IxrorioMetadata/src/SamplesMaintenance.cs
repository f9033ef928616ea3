/*
 * Declares the metadata keys for SamplesMaintenance: one parent key and a small set of property
 * keys built from it. These are the shared creation, update and deletion keys plus a facility id
 * and a repair code.
 */
namespace Ixrorio.Metadata
{
    using Ixrorio.Core.Primitives;
    
    public partial class Wkmk
        {
            public partial class SamplesMaintenance
        {
        /// <summary>
        /// This must precede the property keys, which read it during static initialization.
        /// </summary>
        private static readonly MetaParentKey _parentKey =
            new MetaParentKey("SamplesMaintenance");

        public static MetaParentKey AsMetaParentKey()
        { return _parentKey; }

        public static readonly MetaPropertyKey CreatedDateTime =
            new MetaPropertyKey(_parentKey, "CreatedDateTime");
        public static readonly MetaPropertyKey CreatedUserProfileId =
            new MetaPropertyKey(_parentKey, "CreatedUserProfileId");
        /// <summary>
        /// Where SamplesInspection has FacilityInspectionId, this class has FacilityMaintenanceId.
        /// </summary>
        public static readonly MetaPropertyKey FacilityMaintenanceId =
            new MetaPropertyKey(_parentKey, "FacilityMaintenanceId");
        public static readonly MetaPropertyKey Id =
            new MetaPropertyKey(_parentKey, "Id");
        public static readonly MetaPropertyKey IsDeleted =
            new MetaPropertyKey(_parentKey, "IsDeleted");
        public static readonly MetaPropertyKey LastUpdateDateTime =
            new MetaPropertyKey(_parentKey, "LastUpdateDateTime");
        public static readonly MetaPropertyKey LastUserProfileId =
            new MetaPropertyKey(_parentKey, "LastUserProfileId");
        /// <summary>
        /// This is the only key in this class not built from a string shared with a sibling class.
        /// </summary>
        public static readonly MetaPropertyKey SamplesRepairCode =
            new MetaPropertyKey(_parentKey, "SamplesRepairCode");
    }
    }
    }
