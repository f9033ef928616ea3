/*
 * Declares yes-or-no checks keyed by a role Guid. They cover access to a MetaPropertyKey and
 * access, edit, add or delete on a MenuNodeId, plus two administrator tests.
 */
using System;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Security.Menu;

namespace Ixrorio.Metadata.Security
{
    public interface ISecurityResolver
    {
        bool CanAccess(Guid roleId, MetaPropertyKey propertyKey);
        bool CanAccess(Guid roleId, MenuNodeId menuNodeId);
        bool CanEdit(Guid roleId, MenuNodeId menuNodeId);
        bool CanAdd(Guid roleId, MenuNodeId menuNodeId);
        bool CanDelete(Guid roleId, MenuNodeId menuNodeId);
        bool IsAdministrator(Guid roleId);
        bool IsIntalledAdministrator(Guid roleId);
    }
}
