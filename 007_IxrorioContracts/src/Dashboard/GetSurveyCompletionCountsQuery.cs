/*
 * Carries a user id, facility type names, an active-facility flag and a date range for survey
 * completion counts.
 */
using System;

namespace Ixrorio.Contracts.Dashboard
{
	public class GetSurveyCompletionCountsQuery
	{
		public Guid UserId { get; set; }
		public string[] IncludedFacilityTypes { get; set; }
		public bool FilterActiveFacilities { get; set; }
		public DateTime RangeStartDate { get; set; }
		public DateTime RangeEndDate { get; set; }
	}
}
