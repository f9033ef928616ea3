/*
 * Builds the metadata key set for the FacilityInspection entity: a private parent key and a public
 * static MetaPropertyKey for each inspection property, from compliance and location readings to
 * linked maintenance counts. Property keys are static readonly fields whose initializers pass
 * _parentKey and a string equal to the field name, so every key belongs to the same parent. The
 * parent must be initialized before the keys, which the declaration order guarantees, and
 * AsMetaParentKey lets callers reach that parent without touching the private field.
 */
namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Primitives = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityInspection {
            /// <summary>
            /// Returns the parent key built during type initialization; since that happens once,
            /// callers always get the same object.
            /// </summary>
            public static Primitives.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// Kept ahead of the property keys: C# runs static field initializers in textual order,
            /// so any key placed above this line would be built while _parentKey is still null.
            /// </summary>
            private static readonly Primitives.MetaParentKey _parentKey = new Primitives.MetaParentKey("FacilityInspection");

            public static readonly Primitives.MetaPropertyKey Compliance = new Primitives.MetaPropertyKey(_parentKey, "Compliance");
            public static readonly Primitives.MetaPropertyKey CreatedDateTime = new Primitives.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Primitives.MetaPropertyKey CreatedUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly Primitives.MetaPropertyKey FacilityId = new Primitives.MetaPropertyKey(_parentKey, "FacilityId");
            /// <summary>
            /// FacilityInspectionDate and FacilityInspectionDateTime are two separate keys with
            /// distinct strings, not aliases of one another.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey FacilityInspectionDate = new Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionDate");
            public static readonly Primitives.MetaPropertyKey FacilityInspectionDateTime = new Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionDateTime");
            public static readonly Primitives.MetaPropertyKey FacilityInspectionRemark = new Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionRemark");
            public static readonly Primitives.MetaPropertyKey FacilitySurveyFolderId = new Primitives.MetaPropertyKey(_parentKey, "FacilitySurveyFolderId");
            public static readonly Primitives.MetaPropertyKey Id = new Primitives.MetaPropertyKey(_parentKey, "Id");
            /// <summary>
            /// The five location keys (elevation, GPS accuracy, GPS difference, latitude,
            /// longitude) are independent keys; none is derived from another here.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey InspectionElevation = new Primitives.MetaPropertyKey(_parentKey, "InspectionElevation");
            public static readonly Primitives.MetaPropertyKey InspectionGPSAccuracy = new Primitives.MetaPropertyKey(_parentKey, "InspectionGPSAccuracy");
            public static readonly Primitives.MetaPropertyKey InspectionGPSDifference = new Primitives.MetaPropertyKey(_parentKey, "InspectionGPSDifference");
            public static readonly Primitives.MetaPropertyKey InspectionLatitude = new Primitives.MetaPropertyKey(_parentKey, "InspectionLatitude");
            public static readonly Primitives.MetaPropertyKey InspectionLongitude = new Primitives.MetaPropertyKey(_parentKey, "InspectionLongitude");
            /// <summary>
            /// This key and the ones after it break alphabetical order; position among property
            /// keys does not change their values, only that they follow _parentKey.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey FacilityInspectionAttachedDocument = new Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionAttachedDocument");
            public static readonly Primitives.MetaPropertyKey FieldComputerSurveySettingsId = new Primitives.MetaPropertyKey(_parentKey, "FieldComputerSurveySettingsId");
            public static readonly Primitives.MetaPropertyKey InspectionYear = new Primitives.MetaPropertyKey(_parentKey, "InspectionYear");
            public static readonly Primitives.MetaPropertyKey IsDeleted = new Primitives.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Primitives.MetaPropertyKey LastUpdateDateTime = new Primitives.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Primitives.MetaPropertyKey LastUserProfileId = new Primitives.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Primitives.MetaPropertyKey MaintenanceDetail = new Primitives.MetaPropertyKey(_parentKey, "MaintenanceDetail");
            public static readonly Primitives.MetaPropertyKey MostRecentInspection = new Primitives.MetaPropertyKey(_parentKey, "MostRecentInspection");
            public static readonly Primitives.MetaPropertyKey NumberOfSurveysInInspectionYear = new Primitives.MetaPropertyKey(_parentKey, "NumberOfSurveysInInspectionYear");
            public static readonly Primitives.MetaPropertyKey PeriodicSurvey = new Primitives.MetaPropertyKey(_parentKey, "PeriodicSurvey");
            public static readonly Primitives.MetaPropertyKey PeriodicSurveyYear = new Primitives.MetaPropertyKey(_parentKey, "PeriodicSurveyYear");
            public static readonly Primitives.MetaPropertyKey Regulated = new Primitives.MetaPropertyKey(_parentKey, "Regulated");
            public static readonly Primitives.MetaPropertyKey SchedulingFacilityTypeDefaultId = new Primitives.MetaPropertyKey(_parentKey, "SchedulingFacilityTypeDefaultId");
            public static readonly Primitives.MetaPropertyKey Surveyed = new Primitives.MetaPropertyKey(_parentKey, "Surveyed");
            public static readonly Primitives.MetaPropertyKey Technician = new Primitives.MetaPropertyKey(_parentKey, "Technician");
            /// <summary>
            /// LinkedMaintenanceCount mirrors the LinkedInspectionCount key on FacilityMaintenance,
            /// but the two are distinct instances created under different parents.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey LinkedMaintenanceCount = new Primitives.MetaPropertyKey(_parentKey, "LinkedMaintenanceCount");
            public static readonly Primitives.MetaPropertyKey FacilityInspectionImages = new Primitives.MetaPropertyKey(_parentKey, "FacilityInspectionImages");
            public static readonly Primitives.MetaPropertyKey MostPreviousInspectionDateTime = new Primitives.MetaPropertyKey(_parentKey, "MostPreviousInspectionDateTime");
            /// <summary>
            /// PreLinkId also appears on FacilityMaintenance; each class creates its own instance
            /// with its own parent, so the two keys are distinct objects.
            /// </summary>
            public static readonly Primitives.MetaPropertyKey PreLinkId = new Primitives.MetaPropertyKey(_parentKey, "PreLinkId");
        }
    }
}
