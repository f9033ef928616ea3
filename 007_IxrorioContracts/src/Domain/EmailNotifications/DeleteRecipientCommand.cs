/*
 * Immutable delete request whose recipient Id is set only by the constructor.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
    public class DeleteRecipientCommand
    {
        public DeleteRecipientCommand(Guid id)
        {
            Id = id;
        }
        public Guid Id { get; private set; }
    }
}
