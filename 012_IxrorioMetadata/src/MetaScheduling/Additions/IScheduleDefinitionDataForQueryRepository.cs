using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    public interface IScheduleDefinitionDataForQueryRepository : IBulkQueryableEntityRepository<ScheduleDefinitionDataForQuery>
    {
    }
}
