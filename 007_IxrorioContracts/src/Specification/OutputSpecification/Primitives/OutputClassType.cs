/*
 * Bit flags classifying output types, one bit per class from bit 0 up to bit 31. Named unions
 * group these classes for data entry, edit options, reports, mini-grids and a broad All set. A
 * single mask test against a union therefore matches any class it contains.
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    [Flags]
    public enum OutputClassType
    {
        None = 0x0,

        Information = 1 << 0,
        Inspection = 1 << 1,
        Maintenance = 1 << 2,
        Continuous = 1 << 3,
        Exception = 1 << 4,
        Catalog = 1 << 5,
        SubInformation = 1 << 6,
        SubInspection = 1 << 7,
        DefineRoutes = 1 << 8,
        RightOfWayInformation = 1 << 9,
        RightOfWayMaintenance = 1 << 10,
        SchedulingTypesFacilityLevelOverrides = 1 << 11,
        RightOfWayLinks = 1 << 12,
        FieldComputerSurvey = 1 << 13,
        LocationFormats = 1 << 14,
        DelinquencyReport = 1 << 15,
        ContinuousSurveyFolder = 1 << 16,
        CriteriaReport = 1 << 17,
        DataCollectionReport = 1 << 18,
        Series = 1 << 19,
        ChangeLog = 1 << 20,
        BullhornAutomap = 1 << 21,
        FacilityInspectionMaintenanceLinking = 1 << 22,
        InspectionToMaintenanceLinks = 1 << 23,
        MaintenanceToInspectionLinks = 1 << 24,

        /// <summary>
        /// ContinuousReports is 0x8 | 0x10000 | 0x20000 = 0x30008, so (value &amp;
        /// ContinuousReports) != 0 holds for any of its three classes.
        /// </summary>
        ContinuousReports = Continuous | ContinuousSurveyFolder | CriteriaReport,

        /// <summary>
        /// Information through Continuous, bits 0 to 3, giving 0xF.
        /// </summary>
        DataEntryOutputClasses = Information | Inspection | Maintenance | Continuous,

        /// <summary>
        /// Extends the data entry set with the two right-of-way classes and the continuous survey
        /// folder: 0xF | 0x200 | 0x400 | 0x10000 = 0x1060F.
        /// </summary>
        DataEntryEditOptionsClasses = DataEntryOutputClasses | RightOfWayInformation | RightOfWayMaintenance | ContinuousSurveyFolder,

        ReportOutputClasses = Information | Inspection | Maintenance | Continuous | Exception | SubInformation |
                              SubInspection | RightOfWayInformation | RightOfWayMaintenance | DelinquencyReport |
                              ContinuousSurveyFolder | CriteriaReport | DataCollectionReport | ChangeLog,

        /// <summary>
        /// Covers bits 0 to 24 except BullhornAutomap (bit 21), giving 0x1DFFFFF; Dataview and
        /// every bit declared after it lie outside All.
        /// </summary>
        All = DataEntryEditOptionsClasses |
              ReportOutputClasses | Catalog | DefineRoutes | SchedulingTypesFacilityLevelOverrides | RightOfWayLinks | FieldComputerSurvey | LocationFormats | Series | FacilityInspectionMaintenanceLinking | InspectionToMaintenanceLinks | MaintenanceToInspectionLinks,

        MiniGridTypes = SubInformation | SubInspection | SchedulingTypesFacilityLevelOverrides | RightOfWayLinks | LocationFormats | MaintenanceToInspectionLinks | InspectionToMaintenanceLinks,

        /// <summary>
        /// Every member here is also in MiniGridTypes, so this mask is a subset of that one.
        /// </summary>
        MiniGridTypesWithLayouts = SubInformation | SubInspection | MaintenanceToInspectionLinks | InspectionToMaintenanceLinks,
        Dataview = 1 << 25,
        GraphLayout = 1 << 26,
        MapDataview = 1 << 27,
        SpreadsheetDataview = 1 << 28,
        Label = 1 << 29,
        PackShipImage = 1 << 30,
        /// <summary>
        /// 1 &lt;&lt; 31 lands in the sign bit of the int underlying type, so Summary equals
        /// int.MinValue and is negative.
        /// </summary>
        Summary = 1 << 31
    }
}
