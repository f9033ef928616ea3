/*
 * Result message carrying a sequence of EmailReportRecipientData records; ReportRecipients stays
 * null until assigned.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailReportRecipientsByRecipientQueryResult
	{
		public IEnumerable<EmailReportRecipientData> ReportRecipients { get; set; }
	}
}
