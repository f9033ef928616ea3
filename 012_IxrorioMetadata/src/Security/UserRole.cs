using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Domain.Security.Primitives;
using Ixrorio.Metadata.Security.Menu;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// A user role with the menu restrictions it adds to its parent role. A role without a parent
    /// is its own parent (ParentId equals Id).
    /// </summary>
    public class UserRole
    {
        public Guid Id { get; set; }

        public Guid ParentId { get; set; }

        public IEnumerable<UserRoleRestriction> Restrictions { get; set; }

        /// <summary>
        /// True when the role restricts the menu node at the given access level.
        /// </summary>
        public bool RoleContainsRestriction(MenuNodeId menuNodeId, MenuAccessLevel menuAccessLevel)
        {
            return (Restrictions ?? Enumerable.Empty<UserRoleRestriction>())
                .Any(r => r.MenuAccessLevel == menuAccessLevel && Equals(r.MenuNodeId, menuNodeId));
        }
    }
}
