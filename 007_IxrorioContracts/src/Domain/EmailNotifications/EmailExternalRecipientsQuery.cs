/*
 * Parameterless query message; every instance is identical, since the class declares no members.
 */
namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailExternalRecipientsQuery
	{
	}
}
