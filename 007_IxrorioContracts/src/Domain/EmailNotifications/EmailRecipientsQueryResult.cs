/*
 * Result message holding a sequence of EmailRecipientData records, null until assigned.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailRecipientsQueryResult
	{
		public IEnumerable<EmailRecipientData> EmailRecipients { get; set; }
	}
}
