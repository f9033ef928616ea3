/*
 * Link record joining an email report, by EmailReportId, to one hierarchy id.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailReportHierarchyData
    {
        public Guid Id { get; set; }
        public Guid EmailReportId { get; set; }
        public Guid HierarchyId { get; set; }
    }
}
