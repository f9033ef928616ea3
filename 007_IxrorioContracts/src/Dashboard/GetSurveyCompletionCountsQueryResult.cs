/*
 * Pairs surveyed and not-surveyed counts with a schema mismatch flag.
 */
namespace Ixrorio.Contracts.Dashboard
{
	public class GetSurveyCompletionCountsQueryResult
	{
		public DashboardSurveyCompletionCount DashboardSurveyCompletionCount { get; set; }
		public bool HasSchemaMismatch { get; set; }
	}
}
