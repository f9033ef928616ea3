/*
 * Holds either test point exception counts or a schema mismatch flag, with one constructor for
 * each. The properties are get-only, so both values are fixed at construction.
 */
using Ixrorio.Contracts.Query.Dashboard;

namespace Ixrorio.Contracts.Dashboard
{
	public class GetTestPointExceptionsCountsQueryResult
	{
		public GetTestPointExceptionsCountsQueryResult(DashboardTestPointExceptionsCountData dashboardTestPointExceptionsCountData)
		{
			DashboardTestPointExceptionsCountData = dashboardTestPointExceptionsCountData;
		}

		/// <summary>
		/// Leaves the count data null; the other constructor leaves the flag false.
		/// </summary>
		public GetTestPointExceptionsCountsQueryResult(bool hasSchemaMismatch)
		{
			HasSchemaMismatch = hasSchemaMismatch;
		}

		public DashboardTestPointExceptionsCountData DashboardTestPointExceptionsCountData { get; }
		public bool HasSchemaMismatch { get; }
	}
}
