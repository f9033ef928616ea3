using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling
{
    /// <summary>
    /// Provides scheduling settings per hierarchy level, merged with their overrides; Initialize is
    /// called first.
    /// </summary>
    public interface IHierarchyLevelScheduleSettingProvider
    {
        void Initialize();

        // This method gets the hierarchy levels with all possible scheduling types
        IEnumerable<HierarchyLevelScheduleSettingOverrideResult> GetHierarchyLevelScheduleSettingsList();

        // This method returns HierarchyLevelScheduleSettingOverrideData with scheduling types defined in XML and it's overrides.
        IEnumerable<HierarchyLevelScheduleSettingOverrideData> GetHierarchyLevelScheduleSettings();

        /// <summary>
        /// Applies stored overrides on top of the given settings.
        /// </summary>
        IEnumerable<HierarchyLevelScheduleSettingOverrideData> ApplyHierarchyLevelScheduleSettingOverrides(
            IEnumerable<HierarchyLevelScheduleSettingOverrideData> types);
    }
}
