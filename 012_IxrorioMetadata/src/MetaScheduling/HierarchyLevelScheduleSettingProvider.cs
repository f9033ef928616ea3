using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling
{
    /// <summary>
    /// The customer's schedule settings per hierarchy folder and scheduling type, read once.
    /// </summary>
    public class HierarchyLevelScheduleSettingProvider : IHierarchyLevelScheduleSettingProvider
    {
        private readonly IHierarchyLevelScheduleSettingOverrideProvider _overrides;
        private readonly Lazy<HierarchyLevelScheduleSettingOverrideData[]> _settings;
        private readonly Lazy<HierarchyLevelScheduleSettingOverrideResult[]> _list;

        public HierarchyLevelScheduleSettingProvider(IHierarchyLevelScheduleSettingOverrideProvider overrides)
        {
            _overrides = overrides;
            _settings = new Lazy<HierarchyLevelScheduleSettingOverrideData[]>(() => _overrides.GetHierarchyLevelScheduleSettingOverrides().ToArray());
            _list = new Lazy<HierarchyLevelScheduleSettingOverrideResult[]>(() => _overrides.GetHierarchyLevelScheduleSettingOverridesList().ToArray());
        }

        public void Initialize()
        {
            var _ = _settings.Value;
            var __ = _list.Value;
        }

        public IEnumerable<HierarchyLevelScheduleSettingOverrideResult> GetHierarchyLevelScheduleSettingsList()
        {
            return _list.Value.ToArray();
        }

        public IEnumerable<HierarchyLevelScheduleSettingOverrideData> GetHierarchyLevelScheduleSettings()
        {
            return _settings.Value.ToArray();
        }

        public IEnumerable<HierarchyLevelScheduleSettingOverrideData> ApplyHierarchyLevelScheduleSettingOverrides(
            IEnumerable<HierarchyLevelScheduleSettingOverrideData> types)
        {
            return _overrides.ApplyHierarchyLevelScheduleSettingOverrides(types, _settings.Value).ToArray();
        }
    }
}
