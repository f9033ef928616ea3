using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    public interface IBulkScheduleTypeSettingOverrideRepository : IBulkEntityRepository<ScheduleTypeSettingOverride>
    {
    }
}
