/*
 * Changes report-recipient assignments in one batch. Each addition carries a report id, recipient
 * id, hierarchy ids and mode, while Deletions lists only Guids.
 */
using System;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
    public class ModifyEmailReportRecipientAssignment
    {
        public EmailAssignment[] Additions { get; set; }
        public Guid[] Deletions { get; set; }
    }

    public class EmailAssignment
    {
        public Guid EmailReportId { get; set; }
        public Guid EmailRecipientId { get; set; }
        public Guid[] Hierarchy { get; set; }
        public EmailAssignmentHierarchyMode HierarchyMode { get; set; }
    }
}
