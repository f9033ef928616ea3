/*
 * Carries a user id, included facility type names and an active-facility flag for counts by type.
 */
using System;

namespace Ixrorio.Contracts.Dashboard
{
	public class GetFacilityByTypeCountsQuery
	{
		public Guid UserId { get; set; }
		public string[] IncludedFacilityTypes { get; set; }
		public bool FilterActiveFacilities { get; set; }
	}
}
