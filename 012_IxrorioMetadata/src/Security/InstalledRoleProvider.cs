using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Security;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// The three built-in roles of Ixrorio.Core (ReadOnly, User, SysAdmin), by their fixed ids.
    /// </summary>
    public class InstalledRoleProvider : IInstalledRoleProvider
    {
        private static readonly Guid[] InstalledIds = { InstalledUserRoleIds.ReadOnly, InstalledUserRoleIds.User, InstalledUserRoleIds.SysAdmin };

        private readonly IRoleProvider _roleProvider;

        public InstalledRoleProvider(IRoleProvider roleProvider)
        {
            _roleProvider = roleProvider;
        }

        /// <summary>
        /// Null for an id that is not one of the built-in roles.
        /// </summary>
        public InstalledRole GetInstalledRole(Guid id)
        {
            return GetInstalledRoles().FirstOrDefault(x => x.Id == id);
        }

        public IEnumerable<InstalledRole> GetInstalledRoles()
        {
            return InstalledIds.Select(id => new InstalledRole { Id = id, Name = _roleProvider.GetRole(id).DisplayName }).ToArray();
        }
    }
}
