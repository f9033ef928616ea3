/*
 * One email address string, linked to its recipient by EmailRecipientId.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailAddressData
    {
        public Guid Id { get; set; }
        public Guid EmailRecipientId { get; set; }
        public string EmailAddress { get; set; }
    }
}
