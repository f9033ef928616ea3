namespace Ixrorio.Core.Primitives
{
    /// <summary>
    /// Numbers run 0 to 39 without gaps and are written out. Add new members at the end with the
    /// next number so existing values stay unchanged. None is 0 and is the default.
    /// </summary>
    public enum PropertyTemplateContext
    {
        None = 0,
        System = 1,
        RightOfWayAndPipeline = 2,
        PipelineInformation = 3,
        PipelineMaintenance = 4,
        RowLinks = 5,
        Facility = 6,
        FacilityPipeline = 7,
        FacilityInformation = 8,
        FacilityInspection = 9,
        FacilityMaintenance = 10,
        FacilityInspection_FacilityMaintenance = 11,
        FacilityTypeInformation = 12,
        FacilityTypeInspection = 13,
        FacilityTypeMaintenance = 14,
        SubFacilityTypeInformation = 15,
        SubFacilityTypeInspection = 16,
        SubFacility = 17,
        SurveyTypeSurvey = 18,
        SurveyTypeSurveyFolder = 19,
        CISCriteriaReport = 20,
        FacilityTypeInspectionAndMaintenanceOnly = 21,
        FacilityTypeInspectionOnly = 22,
        SchedulingTypesFacilityLevelOverrides = 23,
        DefineRoute = 24,
        Bullhorn = 25,
        FieldComputer = 26,
        FieldComputerOutput = 27,
        AutoSelect = 28,
        LocationFormats = 29,
        ExceptionOutput = 30,
        DelinquencyReport = 31,
        Series = 32,
        IxrorioInspectionsGraph = 33,
        StationaryDataLogger = 34,
        StationaryDataLoggerMeasurement = 35,
        StationaryDataLoggerWaveForm = 36,
        StationaryDataLoggerWaveFormMeasurement = 37,
        ChangeLog = 38,
        FacilitySpecificTypeInspectionOnly = 39
    }
}
