/*
 * Declares one bool test of a role Guid against a MenuNodeId and a MenuAccessLevel.
 */
using System;
using Ixrorio.Contracts.Domain.Security.Primitives;

namespace Ixrorio.Metadata.Security.Menu
{
    public interface IMenuAccessSecurityResolver
    {
        bool HasGrant(Guid roleId, MenuNodeId menuNodeId, MenuAccessLevel accessLevel);
    }
}
