/*
 * Defines which of three test point exception types are included, and a sort column paired with
 * its sort order.
 */
namespace Ixrorio.Contracts.Dashboard
{

	public class TestPointExceptionsTypeFilter
	{
		public bool IncludeStructureBelowCriteria { get; set; }
		public bool IncludeShortedCasings { get; set; }
		public bool IncludeHighAcPs { get; set; }

		/// <summary>
		/// True when at least one include flag is set; for example, only IncludeHighAcPs true gives
		/// true, and all three false gives false.
		/// </summary>
		public bool AnyFilterEnabled { get { return IncludeStructureBelowCriteria || IncludeShortedCasings || IncludeHighAcPs; } }
	}

	public class DashboardDrilldownSortColumn
	{
		public string Column { get; set; }
		public DrilldownColumnSortOrder ColumnSortOrder { get; set; }
	}
}
