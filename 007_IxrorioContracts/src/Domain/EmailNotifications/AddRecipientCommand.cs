/*
 * Adds a recipient, optionally tied to a user profile, with name parts, an EmailAddressData array,
 * hierarchy ids and a hierarchy mode.
 */
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
    public class AddRecipientCommand
    {
        public Guid? UserProfileId { get; set; }
        public string FirstName { get; set; }
        public string MiddleInitial { get; set; }
        public string LastName { get; set; }
        public EmailRecipientHierarchyMode HierarchyMode { get; set; }
        public EmailAddressData[] EmailAddress { get; set; }
        public Guid[] Hierarchy { get; set; }
    }
}
