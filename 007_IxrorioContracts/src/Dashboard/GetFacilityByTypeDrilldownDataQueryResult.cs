/*
 * Pairs facility-by-type drilldown captions and rows with a flag that reports a schema mismatch.
 */
using Ixrorio.Contracts.Query.Dashboard;

namespace Ixrorio.Contracts.Dashboard
{	
	public class GetFacilityByTypeDrilldownDataQueryResult
	{
		public DashboardFacilityByTypeDrilldownData FacilityByTypeDrilldownData { get; set; }
		public bool HasSchemaMismatch { get; set; }
	}
}
