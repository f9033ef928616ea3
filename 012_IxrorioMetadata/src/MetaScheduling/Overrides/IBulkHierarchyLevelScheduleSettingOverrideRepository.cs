using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    public interface IBulkHierarchyLevelScheduleSettingOverrideRepository : IBulkEntityRepository<HierarchyLevelScheduleSettingOverride>
    {
    }
}
