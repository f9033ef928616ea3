/*
 * Merges the entity, delete and two bulk-query repository contracts for UserRoleForQuery. It adds
 * one update that writes a description and a name, found by Guid.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.Security
{
    public interface IUserRoleForQueryRepository :
        IEntityRepository<UserRoleForQuery>,
        IDeleteRepository,
        IBulkQueryableEntityRepository<UserRoleForQuery>,
        IBulkQueryableRepository<UserRoleForQuery>
    {
        void UpdateDescriptionAndNameById(Guid guid, string description, string name);
    }
}
