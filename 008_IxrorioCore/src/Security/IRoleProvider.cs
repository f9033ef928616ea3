/*
 * Contract that maps a Guid id to a user role.
 */
using System;

namespace Ixrorio.Core.Security {
    public interface IRoleProvider {
        UserRole GetRole(Guid id);
    }
}
