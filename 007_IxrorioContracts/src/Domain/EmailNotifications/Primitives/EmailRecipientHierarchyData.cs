/*
 * Link record joining a recipient, by EmailRecipientId, to one hierarchy id.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailRecipientHierarchyData
    {
        public Guid Id { get; set; }
        public Guid EmailRecipientId { get; set; }
        public Guid HierarchyId { get; set; }
    }
}
