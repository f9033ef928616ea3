/*
 * Result message holding a sequence of EmailReportData records, null until assigned.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
	public class EmailReportsQueryResult
	{
		public IEnumerable<EmailReportData> EmailReports { get; set; }
	}
}
