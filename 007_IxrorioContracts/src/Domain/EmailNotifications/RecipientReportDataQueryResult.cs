/*
 * Result message wrapping one RecipientReportData value, which stays null unless a sender assigns
 * it.
 */
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;
using Ixrorio.Contracts.Query.EmailNotifications;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class RecipientReportDataQueryResult
	{
		public RecipientReportData Data { get; set; }
	}
}
