/*
 * Carries a user id, an active-facility flag, a date range, an exception type filter, sort
 * columns, a search string, and an offset and limit for one page of exception rows.
 */
using System;

namespace Ixrorio.Contracts.Dashboard
{
	public class GetTestPointExceptionsDrilldownDataQuery
	{
		public Guid UserId { get; set; }
		public bool FilterActiveFacilities { get; set; }
		public DateTime RangeStartDate { get; set; }
		public DateTime RangeEndDate { get; set; }
		public TestPointExceptionsTypeFilter TestPointExceptionTypeFilter { get; set; }
		public DashboardDrilldownSortColumn[] DrilldownSortColumns { get; set; }
		public string UniversalSearchFilter { get; set; }
		public int RecordOffset { get; set; }
		public int RecordLimit { get; set; }
	}
}
