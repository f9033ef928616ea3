/*
 * Holds facility counts keyed by facility type name.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.Dashboard
{
	public class DashboardFacilityByTypeCount
	{
		public Dictionary<string, int> FacilityTypeCounts { get; set; }
	}
}
