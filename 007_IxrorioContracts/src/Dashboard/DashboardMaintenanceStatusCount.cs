/*
 * Holds counts keyed by maintenance status name.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.Dashboard
{
	public class DashboardMaintenanceStatusCount
	{
		public Dictionary<string,int> MaintenanceStatusCounts { get; set; }
	}
}
