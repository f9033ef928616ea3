/*
 * Declares lookups of InstalledRole values, either one by Guid or a whole sequence.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.Security
{
    public interface IInstalledRoleProvider
    {
        InstalledRole GetInstalledRole(Guid id);
        IEnumerable<InstalledRole> GetInstalledRoles();
    }
}
