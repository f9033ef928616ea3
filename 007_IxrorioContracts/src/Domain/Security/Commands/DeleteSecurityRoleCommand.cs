using System;

namespace Ixrorio.Contracts.Domain.Security.Commands
{
    /// <summary>
    /// Command to delete a security role.
    /// </summary>
    public class DeleteSecurityRoleCommand
    {
        /// <summary>
        /// Guid.Empty unless it is assigned.
        /// </summary>
        public Guid Id { get; set; }
    }
}
