/*
 * Query message naming one recipient by Guid; an unset id stays Guid.Empty.
 */
using System;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailRecipientByIdQuery
	{
		public Guid EmailRecipientId { get; set; }
	}
}
