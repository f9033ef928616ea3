/*
 * Result message wrapping one EmailRecipientData record, which stays null until a sender assigns
 * it.
 */
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailRecipientByIdQueryResult
	{
		public EmailRecipientData EmailRecipient { get; set; }
	}
}
