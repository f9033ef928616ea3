/*
 * Adds a recipient job log entry that links a report job log to a recipient, with an optional Id,
 * attachment bytes and sent date.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
    public class AddEmailRecipientJobLogCommand
    {
        public Guid? Id { get; set; }

        public Guid EmailReportJobLogId { get; set; } 

        public Guid EmailReportRecipientId { get; set; }

        public string Definition { get; set; }

        public string Detail { get; set; }

        public byte[] Attachment { get; set; }

        public DateTime? SentDate { get; set; }


    }
}
