/*
 * Assigns a recipient to a report, with both ids nullable, hierarchy link records and an
 * assignment hierarchy mode.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailReportRecipientData
    {
        public Guid Id { get; set; }
        public Guid? EmailReportId { get; set; }
        public Guid? EmailRecipientId { get; set; }
        public EmailReportRecipientHierarchyData[] Hierarchy { get; set; }
        public EmailAssignmentHierarchyMode HierarchyMode { get; set; }
    }
}
