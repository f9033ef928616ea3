/*
 * Pairs facility-by-type counts with a flag that reports a schema mismatch.
 */
namespace Ixrorio.Contracts.Dashboard
{
	public class GetFacilityByTypeCountsQueryResult
	{
		public DashboardFacilityByTypeCount FacilityByTypeCount { get; set; }
		public bool HasSchemaMismatch { get; set; }
	}
}
