/*
 * Result message carrying a sequence of EmailRecipientData records; EmailRecipients stays null
 * until assigned.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailRecipientsByIdsQueryResult
	{
		public IEnumerable<EmailRecipientData> EmailRecipients { get; set; }
	}
}
