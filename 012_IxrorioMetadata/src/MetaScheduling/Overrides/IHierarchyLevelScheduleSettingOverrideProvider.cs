/*
 * Gets hierarchy-level schedule setting overrides, as data or as a result list, and applies an
 * override sequence to a settings sequence.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    public interface IHierarchyLevelScheduleSettingOverrideProvider
    {
        /// <summary>
        /// Takes settings and overrides as separate inputs, whereas the one-argument method of the
        /// same name on IHierarchyLevelScheduleSettingProvider takes only the settings.
        /// </summary>
        IEnumerable<HierarchyLevelScheduleSettingOverrideData> ApplyHierarchyLevelScheduleSettingOverrides(
            IEnumerable<HierarchyLevelScheduleSettingOverrideData> settings,
            IEnumerable<HierarchyLevelScheduleSettingOverrideData> overrides);

        IEnumerable<HierarchyLevelScheduleSettingOverrideData> GetHierarchyLevelScheduleSettingOverrides();

        IEnumerable<HierarchyLevelScheduleSettingOverrideResult> GetHierarchyLevelScheduleSettingOverridesList();
    }
}
