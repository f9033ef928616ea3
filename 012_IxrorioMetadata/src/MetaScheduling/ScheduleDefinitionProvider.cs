using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Installed;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling
{
    /// <summary>
    /// The schedule definitions: the installed ones and the customer's additions, each replaced by
    /// the customer's override with the same id.
    /// </summary>
    public class ScheduleDefinitionProvider : IScheduleDefinitionProvider
    {
        private readonly IInstalledScheduleDefinitionProvider _installed;
        private readonly IAdditionsScheduleDefinitionProvider _additions;
        private readonly IOverridesScheduleDefinitionProvider _overrides;
        private readonly Lazy<ScheduleDefinitionData[]> _definitions;

        public ScheduleDefinitionProvider(IInstalledScheduleDefinitionProvider installed,
            IAdditionsScheduleDefinitionProvider additions,
            IOverridesScheduleDefinitionProvider overrides)
        {
            _installed = installed;
            _additions = additions;
            _overrides = overrides;
            _definitions = new Lazy<ScheduleDefinitionData[]>(Load);
        }

        public void Initialize()
        {
            var _ = _definitions.Value;
        }

        public ScheduleDefinitionData GetFor(Guid id)
        {
            return _definitions.Value.FirstOrDefault(x => x.Id == id);
        }

        public IEnumerable<ScheduleDefinitionData> GetScheduleDefinitions()
        {
            return _definitions.Value.ToArray();
        }

        private ScheduleDefinitionData[] Load()
        {
            var overrides = _overrides.GetScheduleDefinitionOverrides().ToDictionary(x => x.Id);
            return _installed.GetScheduleDefinitions()
                .Concat(_additions.GetScheduleDefinitionAdditions())
                .Select(x => overrides.TryGetValue(x.Id, out var o) ? o : x)
                .ToArray();
        }
    }
}
