/*
 * Pairs maintenance status counts with a flag that reports a schema mismatch.
 */
namespace Ixrorio.Contracts.Dashboard
{
	public class GetMaintenanceStatusCountsQueryResult
	{
		public DashboardMaintenanceStatusCount MaintenanceStatusCount { get; set; }
		public bool HasSchemaMismatch { get; set; }
	}
}
