/*
 * Names the user to log out.
 */
using System;

namespace Ixrorio.Contracts.Domain.Security.Commands
{
    public class LogoutCommand
    {
        /// <summary>
        /// The parameterless constructor leaves UserId as Guid.Empty until it is set.
        /// </summary>
        public LogoutCommand()
        {
        }

        public LogoutCommand(Guid userId)
        {
            UserId = userId;
        }

        public Guid UserId { get; set; }
    }
}
