/*
 * Recipient record with an optional user profile id, name parts, its addresses, hierarchy link
 * records rather than plain Guids, and the hierarchy mode.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailRecipientData 
    {
        public Guid Id { get; set; }
        public Guid? UserProfileId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleInitial { get; set; }
        public EmailAddressData[] EmailAddresses { get; set; }
        public EmailRecipientHierarchyData[] Hierarchy { get; set; }
        public EmailRecipientHierarchyMode HierarchyMode { get; set; }
    }
}
