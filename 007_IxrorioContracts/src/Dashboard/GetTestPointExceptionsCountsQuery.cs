/*
 * Carries a user id, a begin and end time, and an active-facility flag for test point exception
 * counts.
 */
using System;

namespace Ixrorio.Contracts.Dashboard
{
	public class GetTestPointExceptionsCountsQuery
	{
		public Guid UserId { get; set; }
		public DateTime BeginDateTime { get; set; }
		public DateTime EndDateTime { get; set; }
		public bool FilterActiveFacilities { get; set; }
	}
}
