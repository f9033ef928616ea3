/*
 * Holds whether the asked report favorite exists.
 */
namespace Ixrorio.Contracts.Domain.Reports.Results
{
	public class ReportFavoriteExistsResult
	{
		public bool Exists { get; set; }
	}
}
