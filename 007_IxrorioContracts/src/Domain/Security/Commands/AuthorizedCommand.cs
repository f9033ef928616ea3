/*
 * Carries the id of the user on whose behalf a command is authorized.
 */
using System;

namespace Ixrorio.Contracts.Domain.Security.Commands
{
    public class AuthorizedCommand
    {
        public AuthorizedCommand(Guid userId)
        {
            UserId = userId;
        }

        public Guid UserId { get; set; }
    }
}
