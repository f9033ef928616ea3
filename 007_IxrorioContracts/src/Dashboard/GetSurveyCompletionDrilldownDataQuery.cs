/*
 * Carries the same filters as the survey completion count query, plus an IsSurveyed flag, sort
 * columns, a universal search string, and an offset and limit that pick one window of records.
 */
using System;


namespace Ixrorio.Contracts.Dashboard
{
	public class GetSurveyCompletionDrilldownDataQuery
	{
		public Guid UserId { get; set; }
		public string[] IncludedFacilityTypes { get; set; }
		public bool FilterActiveFacilities { get; set; }
		public DateTime RangeStartDate { get; set; }
		public DateTime RangeEndDate { get; set; }
		public bool IsSurveyed { get; set; }
		public DashboardDrilldownSortColumn[] DrilldownSortColumns { get; set; }
		public string UniversalSearchFilter { get; set; }
		public int RecordOffset { get; set; }
		public int RecordLimit { get; set; }
	}
}
