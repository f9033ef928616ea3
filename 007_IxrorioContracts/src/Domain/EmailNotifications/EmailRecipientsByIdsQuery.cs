/*
 * Query message listing recipient Guids; the array stays null until set, and nothing here rejects
 * duplicates.
 */
using System;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailRecipientsByIdsQuery
	{
		public Guid[] RecipientIds { get; set; }
	}
}
