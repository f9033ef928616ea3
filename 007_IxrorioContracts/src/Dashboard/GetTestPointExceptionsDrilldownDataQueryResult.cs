/*
 * Pairs test point exception drilldown captions and rows with a row count for the selected
 * exception types and a schema mismatch flag.
 */
using Ixrorio.Contracts.Query.Dashboard;

namespace Ixrorio.Contracts.Dashboard
{
	public class GetTestPointExceptionsDrilldownDataQueryResult
	{
		public DashboardTestPointExceptionsDrilldownData TestPointExceptionsDrilldownData { get; set; }
		public int SelectedExceptionsTypeRowCount { get; set; }
		public bool HasSchemaMismatch { get; set; }
	}
}
