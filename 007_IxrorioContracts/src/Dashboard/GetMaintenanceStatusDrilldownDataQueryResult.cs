/*
 * Pairs maintenance status drilldown captions and rows with a flag that reports a schema mismatch.
 */
using Ixrorio.Contracts.Query.Dashboard;

namespace Ixrorio.Contracts.Dashboard
{
	public class GetMaintenanceStatusDrilldownDataQueryResult
	{
		public DashboardMaintenanceStatusDrilldownData MaintenanceStatusDrilldownData { get; set; }
		public bool HasSchemaMismatch { get; set; }
	}
}
