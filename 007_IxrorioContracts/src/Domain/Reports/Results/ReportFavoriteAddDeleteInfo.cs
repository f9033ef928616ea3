/*
 * Reports whether a favorite add or delete succeeded.
 */
namespace Ixrorio.Contracts.Domain.Reports.Results
{
	public class ReportFavoriteAddDeleteInfo
	{
		public bool Success { get; set; }
	}
}
