/*
 * Command listing job-log Guids to resend; the array stays null until set.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EnqueueOnDemandResendEmailJobCommand
	{
		public Guid[] EmailRecipientJobLogIds { get; set; }
	}
}
