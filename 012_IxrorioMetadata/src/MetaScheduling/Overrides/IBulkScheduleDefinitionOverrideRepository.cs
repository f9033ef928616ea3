using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    public interface IBulkScheduleDefinitionOverrideRepository : IBulkEntityRepository<ScheduleDefinitionOverride>
    {
    }
}
