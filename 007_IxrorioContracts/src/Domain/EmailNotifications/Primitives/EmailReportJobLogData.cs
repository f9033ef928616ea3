/*
 * Log of one email report job run: report id and name, send time, status and message, subject,
 * frequency and mode as text, the no-data flag, the TriggerMethod, and per-recipient entries in
 * RecipientLogs.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailReportJobLogData
    {
        public Guid Id { get; set; }
        public Guid EmailReportId { get; set; }
        public string ReportName { get; set; }
        public DateTime SentDate { get; set; }
        public string Status { get; set; }
        public string StatusMessage { get; set; }
        public string EmailSubject { get; set; }
        public string Frequency { get; set; }
        public string Mode { get; set; }
        public bool SendNoData { get; set; }
        public TriggerMethod TriggerMethod { get; set; }

        public EmailRecipientJobLogData[] RecipientLogs { get; set; }
    }
}
