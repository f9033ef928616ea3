/*
 * Per-recipient log entry like EmailRecipientJobLogData, but keyed by ReportLogId and
 * ReportRecipientId and carrying ReportName. Here ReportPdfId is a non-nullable Guid, so mapping a
 * null id from the job log form needs a chosen value.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailRecipientLogData
    {
        public Guid ReportLogId { get; set; }
        public Guid RecipientId { get; set; }
        public Guid ReportRecipientId { get; set; }
        public string RecipientAddresses { get; set; }
        public string Status { get; set; }
        public string StatusMessage { get; set; }
        public string ReportName { get; set; }
        public byte[] ReportPdf { get; set; }
        public Guid[] Hierarchies { get; set; }

        public string MessageBody { get; set; }
        public Guid ReportPdfId { get; set; }
    }
}
