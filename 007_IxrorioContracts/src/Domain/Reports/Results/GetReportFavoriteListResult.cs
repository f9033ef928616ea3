/*
 * Returns the report favorites found as an array.
 */
namespace Ixrorio.Contracts.Domain.Reports.Results
{
	public class GetReportFavoriteListResult
	{
		public ReportFavoriteListInfo[] Favorites { get; set; }
	}
}
