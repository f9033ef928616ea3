/*
 * Declares reads of UserRole values, either a sequence from GetRoles or one by Guid.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.Security
{
    public interface ISecurityRoleProvider
    {
        IEnumerable<UserRole> GetRoles();
        UserRole GetRole(Guid id);
    }
}
