using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Applies a hierarchy-level override onto the setting it overrides.
    /// </summary>
    public interface IHierarchyLevelScheduleSettingOverrideDataToHierarchyLevelScheduleSettingOverrideDataMapper
        : IPropertyMergeMapper<HierarchyLevelScheduleSettingOverrideData, HierarchyLevelScheduleSettingOverrideData>
    {
    }
}
