using System;
using System.Collections.Generic;
using Ixrorio.Core.Security;

namespace Ixrorio.Metadata.Security
{
    public interface ISecurityRoleProvider
    {
        IEnumerable<UserRole> GetRoles();
        UserRole GetRole(Guid id);
    }
}
