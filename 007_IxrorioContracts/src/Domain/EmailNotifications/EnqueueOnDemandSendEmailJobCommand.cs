/*
 * Command wrapping one EmailReportDefinitionData for an on-demand send, null until set.
 */
using Ixrorio.Contracts.Query.EmailNotifications;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EnqueueOnDemandSendEmailJobCommand
	{
		public EmailReportDefinitionData Definition { get; set; }
	}
}
