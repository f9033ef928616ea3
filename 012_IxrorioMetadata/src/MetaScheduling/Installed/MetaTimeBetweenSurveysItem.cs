namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    /// <summary>
    /// One installed time-between-surveys setting; Id is a Guid string.
    /// </summary>
    public class MetaTimeBetweenSurveysItem
    {
        public string Id { get; set; }
        public int? TimeBetweenSurveys { get; set; }
        public int? TimeBetweenSurveysUnit { get; set; }
        public int? TargetMonth { get; set; }
        public int? TargetYear { get; set; }
        public decimal? GracePeriod { get; set; }
        public int? GracePeriodUnit { get; set; }
        public int? EarlySurveyLimitDays { get; set; }
    }
}
