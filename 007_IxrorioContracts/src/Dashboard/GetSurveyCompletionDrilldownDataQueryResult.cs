/*
 * Pairs survey completion drilldown captions and rows with a flag that reports a schema mismatch.
 */
using Ixrorio.Contracts.Query.Dashboard;

namespace Ixrorio.Contracts.Dashboard
{
	public class GetSurveyCompletionDrilldownDataQueryResult
	{
		public DashboardSurveyCompletionDrilldownData SurveyCompletionDrilldownData { get; set; }
		public bool HasSchemaMismatch { get; set; }
	}
}
