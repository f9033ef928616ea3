namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    /// <summary>
    /// One installed scheduling type, as listed by InstalledMetaSchedulingTypeItemDataLoader.
    /// </summary>
    public class MetaSchedulingTypeItem
    {
        public string SchedulingTypeId { get; set; }
        public string SchedulingTypeName { get; set; }
        public string BaseFacilityCode { get; set; }
        public int? SelectedMethod { get; set; }
        public int? SchedulingPriority { get; set; }
        public int? DueDateCalculationMethod { get; set; }
        public bool? OnlyHighestPriorityDueIsScheduled { get; set; }
        public decimal? PercentNeededToCompleteSurvey { get; set; }
        public int? SurveySeasonStartMonth { get; set; }
        public int? SurveySeasonEndMonth { get; set; }
        public string TimeBetweenSurveysId { get; set; }
        public bool? LevelWorkload { get; set; }
        public string AutoSelectExpression { get; set; }
    }
}
