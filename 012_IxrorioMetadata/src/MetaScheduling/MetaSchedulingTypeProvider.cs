using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Serialization;
using Meldemex.Core.Serialization;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Installed;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling
{
    /// <summary>
    /// The scheduling types: the installed ones and the customer's additions ("raw"), with the
    /// customer's overrides applied.
    /// </summary>
    public class MetaSchedulingTypeProvider : IMetaSchedulingTypeProvider
    {
        private readonly IInstalledMetaSchedulingTypeProvider _installed;
        private readonly IAdditionsMetaSchedulingTypeProvider _additions;
        private readonly IOverridesMetaSchedulingTypeProvider _overrides;
        private readonly INewtonsoftObjectSerializer _serializer;
        private readonly Lazy<SchedulingTypeSettingsData[]> _raw;
        private readonly Lazy<SchedulingTypeSettingsData[]> _types;

        public MetaSchedulingTypeProvider(IInstalledMetaSchedulingTypeProvider installed,
            IAdditionsMetaSchedulingTypeProvider additions,
            IOverridesMetaSchedulingTypeProvider overrides,
            INewtonsoftObjectSerializer serializer)
        {
            _installed = installed;
            _additions = additions;
            _overrides = overrides;
            _serializer = serializer;
            _raw = new Lazy<SchedulingTypeSettingsData[]>(() =>
                _installed.GetSchedulingTypes().Select(Map).Concat(_additions.GetSchedulingTypeAdditions()).ToArray());
            _types = new Lazy<SchedulingTypeSettingsData[]>(() => _overrides.ApplySchedulingTypesOverrides(_raw.Value).ToArray());
        }

        public void Initialize()
        {
            var _ = _types.Value;
        }

        public SchedulingTypeSettingsData GetFor(Guid id)
        {
            return _types.Value.FirstOrDefault(x => x.Id == id);
        }

        public IEnumerable<SchedulingTypeSettingsData> GetSchedulingTypes()
        {
            return _types.Value.ToArray();
        }

        public IEnumerable<SchedulingTypeSettingsData> GetSchedulingTypesRaw()
        {
            return _raw.Value.ToArray();
        }

        public IEnumerable<SchedulingTypeSettingsData> GetSchedulingTypesOverrides()
        {
            return _overrides.GetSchedulingTypesOverrides();
        }

        /// <summary>
        /// The auto-select expression of the named scheduling type is a serialized filter; null
        /// when the type is unknown or has none.
        /// </summary>
        public FilterData GetAutoSelectFilterForSchedulingType(string schedulingTypeName)
        {
            var expression = _types.Value.FirstOrDefault(x => x.SchedulingTypeName == schedulingTypeName)?.AutoSelectExpression;
            return string.IsNullOrWhiteSpace(expression) ? null : _serializer.Deserialize<FilterData>(expression);
        }

        private static SchedulingTypeSettingsData Map(MetaSchedulingTypeItem item)
        {
            return new SchedulingTypeSettingsData
            {
                Id = new Guid(item.SchedulingTypeId),
                SchedulingTypeName = item.SchedulingTypeName,
                BaseFacilityCode = item.BaseFacilityCode,
                SelectedMethod = item.SelectedMethod,
                SchedulingPriority = item.SchedulingPriority,
                DueDateCalculationMethod = item.DueDateCalculationMethod,
                OnlyHighestPriorityDueIsScheduled = item.OnlyHighestPriorityDueIsScheduled,
                PercentNeededToCompleteSurvey = item.PercentNeededToCompleteSurvey,
                SurveySeasonStartMonth = item.SurveySeasonStartMonth,
                SurveySeasonEndMonth = item.SurveySeasonEndMonth,
                TimeBetweenSurveysId = string.IsNullOrEmpty(item.TimeBetweenSurveysId) ? (Guid?)null : new Guid(item.TimeBetweenSurveysId),
                LevelWorkLoad = item.LevelWorkload,
                AutoSelectExpression = item.AutoSelectExpression,
                IsInstalled = true
            };
        }
    }
}
