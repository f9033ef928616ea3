/*
 * Per-recipient entry of a report job log: addresses held as one string, status text, hierarchy
 * ids, message body, and the PDF as bytes or an optional id.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailRecipientJobLogData
    {
        public Guid Id { get; set; }
        public Guid RecipientId { get; set; }
        public string RecipientAddresses { get; set; }
        public string Status { get; set; }
        public string StatusMessage { get; set; }
        public byte[] ReportPdf { get; set; }
        public Guid[] Hierarchies { get; set; }

        public string MessageBody { get; set; }
        public Guid? ReportPdfId { get; set; }
    }
}
