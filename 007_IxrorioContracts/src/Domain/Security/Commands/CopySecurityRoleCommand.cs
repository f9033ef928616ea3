/*
 * Describes creating a new security role by copying an existing one under a new name and
 * description.
 */
using System;

namespace Ixrorio.Contracts.Domain.Security.Commands
{
    public class CopySecurityRoleCommand
    {
        public string Name { get; set; }
        public Guid RoleIdToCopy { get; set; }
        public string Description { get; set; }
    }
}
