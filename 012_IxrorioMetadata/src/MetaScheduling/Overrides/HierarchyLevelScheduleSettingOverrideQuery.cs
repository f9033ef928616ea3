/*
 * An empty class with only a parameterless constructor, so its instances carry no data.
 */
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Mappings;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    public class HierarchyLevelScheduleSettingOverrideQuery
    {
        public HierarchyLevelScheduleSettingOverrideQuery() { }
        
    }
}
