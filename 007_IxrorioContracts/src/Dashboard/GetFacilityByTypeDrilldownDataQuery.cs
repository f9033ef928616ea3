/*
 * Carries the facility-by-type filters plus sort columns, a universal search string, and an offset
 * and limit that pick one window of records.
 */
using System;

namespace Ixrorio.Contracts.Dashboard
{
	public class GetFacilityByTypeDrilldownDataQuery
	{
		public Guid UserId { get; set; }
		public string[] IncludedFacilityTypes { get; set; }
		public bool FilterActiveFacilities { get; set; }
		public DashboardDrilldownSortColumn[] DrilldownSortColumns { get; set; }
		public string UniversalSearchFilter { get; set; }
		public int RecordOffset { get; set; }
		public int RecordLimit { get; set; }
	}
}
