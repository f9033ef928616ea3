/*
 * Combines the entity, delete and bulk-query repository contracts for the Framework Domain type,
 * named through the local alias. It adds Merge, which takes a Domain and returns a Domain.
 */
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions
{
    using Domain = Ixrorio.Metadata.SystemOptions.Framework.Domain;

    public interface IDomainRepository : IEntityRepository<Domain>, IDeleteRepository,
        IBulkQueryableEntityRepository<Domain>, IBulkQueryableRepository<Domain>
    {
        Domain Merge(Domain entity);
    }
}
