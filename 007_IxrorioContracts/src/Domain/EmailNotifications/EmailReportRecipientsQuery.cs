/*
 * Parameterless query message; with no members, every instance is the same request.
 */
namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailReportRecipientsQuery
	{
	}
}
