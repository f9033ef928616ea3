/*
 * Adds a fetch and a delete keyed by user role Guid to the UserRoleMenuDenial entity and delete
 * repositories.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.Security
{
    public interface IUserRoleMenuDenialRepository :
        IEntityRepository<UserRoleMenuDenial>,
        IDeleteRepository
    {
        UserRoleMenuDenial[] GetByUserRoleId(Guid userRoleId);
        void DeleteByUserRoleId(Guid userRoleId);
    }
}
