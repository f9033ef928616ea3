/*
 * Updates the recipient identified by Id and carries its profile link, name parts, address array,
 * hierarchy ids and hierarchy mode.
 */
using System;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
    public class ModifyRecipientCommand
    {
        public Guid Id { get; set; }
        public Guid? UserProfileId { get; set; }
        public string FirstName { get; set; }
        public string MiddleInitial { get; set; }
        public string LastName { get; set; }
        public EmailAddressData[] EmailAddress { get; set; }
        public Guid[] Hierarchy {get;set;}
        public EmailRecipientHierarchyMode HierarchyMode { get; set; }
     }
}
