/*
 * Stored mail content with its creation time and a handled flag.
 */
using Ixrorio.Core.Domain;
using System;

namespace Ixrorio.Domain.Mail
{
	public class MailDrop : Entity, IAggregateRoot
	{
		public virtual string MailContent { get; set; }

		public virtual DateTime CreatedDateTime { get; set; }

		public virtual bool Handled { get; set; }
	}
}
