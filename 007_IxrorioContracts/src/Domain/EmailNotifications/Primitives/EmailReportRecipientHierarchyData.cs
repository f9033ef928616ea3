/*
 * Link record joining a report-recipient assignment, by EmailReportRecipientId, to one hierarchy
 * id.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailReportRecipientHierarchyData
    {
        public Guid Id { get; set; }
        public Guid EmailReportRecipientId { get; set; }
        public Guid HierarchyId { get; set; }
    }
}
