/*
 * The series cache contract plus an ExpireCache call.
 */
using Ixrorio.Contracts.Query.Mileposts.Results;


namespace Ixrorio.Metadata.MetaProperties
{
    public interface IComponentSeriesRelatedExpiringCache : IComponentSeriesRelatedCache
    {
        void ExpireCache();
    }
}
