using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// The customer's schedule settings for one hierarchy folder and scheduling type (table
    /// HierarchyLevelScheduleSettingOverride, keys in Wkmk.HierarchyLevelScheduleSettingOverride).
    /// </summary>
    public class HierarchyLevelScheduleSettingOverride : Entity, IAggregateRoot
    {
    }
}
