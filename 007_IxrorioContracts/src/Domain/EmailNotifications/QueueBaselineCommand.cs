/*
 * Command naming one email report by Guid; an unset id stays Guid.Empty.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class QueueBaselineCommand
	{
		public Guid EmailReportId { get; set; }
	}
}
