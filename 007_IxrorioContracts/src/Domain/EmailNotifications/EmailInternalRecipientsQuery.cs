/*
 * Parameterless query message; with no members, every instance asks exactly the same question.
 */
namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailInternalRecipientsQuery
	{
	}
}
