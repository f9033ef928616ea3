/*
 * Summary log of a report send with the same descriptive fields as EmailReportJobLogData, but
 * without Id, EmailReportId or recipient entries.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailReportLogData
    {
        public string ReportName { get; set; }
        public DateTime SentDate { get; set; }
        public string Status { get; set; }
        public string StatusMessage { get; set; }
        public string EmailSubject { get; set; }
        public string Frequency { get; set; }
        public string Mode { get; set; }
        public TriggerMethod TriggerMethod { get; set; }
        public bool SendNoData { get; set; }
    }
}
