namespace Ixrorio.Metadata {
    using System.Collections.Immutable;
    using Ùtë = Ixrorio.Core.Primitives;

    public partial class Wkmk {
        public class FacilityInspection {
            /// <summary>
            /// Returns the parent key that every FacilityInspection property key below was built
            /// with.
            /// </summary>
            public static Ùtë.MetaParentKey AsMetaParentKey() {
                return _parentKey;
            }

            /// <summary>
            /// The order matters here. Static field initializers run in textual order, so this line
            /// must stay ahead of every property key that reads it.
            /// </summary>
            private static readonly Ùtë.MetaParentKey _parentKey = new Ùtë.MetaParentKey("FacilityInspection");

            public static readonly Ùtë.MetaPropertyKey Compliance = new Ùtë.MetaPropertyKey(_parentKey, "Compliance");
            public static readonly Ùtë.MetaPropertyKey CreatedDateTime = new Ùtë.MetaPropertyKey(_parentKey, "CreatedDateTime");
            public static readonly Ùtë.MetaPropertyKey CreatedUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "CreatedUserProfileId");
            public static readonly Ùtë.MetaPropertyKey FacilityId = new Ùtë.MetaPropertyKey(_parentKey, "FacilityId");
            /// <summary>
            /// FacilityInspectionDate and FacilityInspectionDateTime are two separate names and so
            /// two separate keys. Using one in place of the other refers to a different field.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey FacilityInspectionDate = new Ùtë.MetaPropertyKey(_parentKey, "FacilityInspectionDate");
            public static readonly Ùtë.MetaPropertyKey FacilityInspectionDateTime = new Ùtë.MetaPropertyKey(_parentKey, "FacilityInspectionDateTime");
            public static readonly Ùtë.MetaPropertyKey FacilityInspectionRemark = new Ùtë.MetaPropertyKey(_parentKey, "FacilityInspectionRemark");
            public static readonly Ùtë.MetaPropertyKey FacilitySurveyFolderId = new Ùtë.MetaPropertyKey(_parentKey, "FacilitySurveyFolderId");
            public static readonly Ùtë.MetaPropertyKey Id = new Ùtë.MetaPropertyKey(_parentKey, "Id");
            public static readonly Ùtë.MetaPropertyKey InspectionElevation = new Ùtë.MetaPropertyKey(_parentKey, "InspectionElevation");
            public static readonly Ùtë.MetaPropertyKey InspectionGPSAccuracy = new Ùtë.MetaPropertyKey(_parentKey, "InspectionGPSAccuracy");
            public static readonly Ùtë.MetaPropertyKey InspectionGPSDifference = new Ùtë.MetaPropertyKey(_parentKey, "InspectionGPSDifference");
            public static readonly Ùtë.MetaPropertyKey InspectionLatitude = new Ùtë.MetaPropertyKey(_parentKey, "InspectionLatitude");
            public static readonly Ùtë.MetaPropertyKey InspectionLongitude = new Ùtë.MetaPropertyKey(_parentKey, "InspectionLongitude");
            public static readonly Ùtë.MetaPropertyKey FacilityInspectionAttachedDocument = new Ùtë.MetaPropertyKey(_parentKey, "FacilityInspectionAttachedDocument");
            public static readonly Ùtë.MetaPropertyKey FieldComputerSurveySettingsId = new Ùtë.MetaPropertyKey(_parentKey, "FieldComputerSurveySettingsId");
            /// <summary>
            /// InspectionYear and PeriodicSurveyYear are two separate keys. They are not aliases
            /// for each other.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey InspectionYear = new Ùtë.MetaPropertyKey(_parentKey, "InspectionYear");
            public static readonly Ùtë.MetaPropertyKey IsDeleted = new Ùtë.MetaPropertyKey(_parentKey, "IsDeleted");
            public static readonly Ùtë.MetaPropertyKey LastUpdateDateTime = new Ùtë.MetaPropertyKey(_parentKey, "LastUpdateDateTime");
            public static readonly Ùtë.MetaPropertyKey LastUserProfileId = new Ùtë.MetaPropertyKey(_parentKey, "LastUserProfileId");
            public static readonly Ùtë.MetaPropertyKey MaintenanceDetail = new Ùtë.MetaPropertyKey(_parentKey, "MaintenanceDetail");
            /// <summary>
            /// MostRecentInspection and MostPreviousInspectionDateTime are separate names and so
            /// separate keys.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey MostRecentInspection = new Ùtë.MetaPropertyKey(_parentKey, "MostRecentInspection");
            public static readonly Ùtë.MetaPropertyKey NumberOfSurveysInInspectionYear = new Ùtë.MetaPropertyKey(_parentKey, "NumberOfSurveysInInspectionYear");
            public static readonly Ùtë.MetaPropertyKey PeriodicSurvey = new Ùtë.MetaPropertyKey(_parentKey, "PeriodicSurvey");
            public static readonly Ùtë.MetaPropertyKey PeriodicSurveyYear = new Ùtë.MetaPropertyKey(_parentKey, "PeriodicSurveyYear");
            public static readonly Ùtë.MetaPropertyKey Regulated = new Ùtë.MetaPropertyKey(_parentKey, "Regulated");
            public static readonly Ùtë.MetaPropertyKey SchedulingFacilityTypeDefaultId = new Ùtë.MetaPropertyKey(_parentKey, "SchedulingFacilityTypeDefaultId");
            public static readonly Ùtë.MetaPropertyKey Surveyed = new Ùtë.MetaPropertyKey(_parentKey, "Surveyed");
            public static readonly Ùtë.MetaPropertyKey Technician = new Ùtë.MetaPropertyKey(_parentKey, "Technician");
            /// <summary>
            /// This name mirrors LinkedInspectionCount in FacilityMaintenance. Each one is keyed
            /// under its own parent.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey LinkedMaintenanceCount = new Ùtë.MetaPropertyKey(_parentKey, "LinkedMaintenanceCount");
            public static readonly Ùtë.MetaPropertyKey FacilityInspectionImages = new Ùtë.MetaPropertyKey(_parentKey, "FacilityInspectionImages");
            public static readonly Ùtë.MetaPropertyKey MostPreviousInspectionDateTime = new Ùtë.MetaPropertyKey(_parentKey, "MostPreviousInspectionDateTime");
            /// <summary>
            /// PreLinkId also appears in FacilityMaintenance. The two are distinct keys because
            /// their parents differ.
            /// </summary>
            public static readonly Ùtë.MetaPropertyKey PreLinkId = new Ùtë.MetaPropertyKey(_parentKey, "PreLinkId");
        }
    }
}
