/*
 * Counts for a range delete: readings found, and readings to remove.
 */
namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    public class DeleteSurveyRangeDataResult
    {
        public int NumberOfReadings { get; set; }
        public int NumberOfReadingsToDelete { get; set; }
    }
}
