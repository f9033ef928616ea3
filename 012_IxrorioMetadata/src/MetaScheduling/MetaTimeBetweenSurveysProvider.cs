using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.MetaScheduling.Installed;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling
{
    /// <summary>
    /// The times between surveys: the installed ones and the customer's additions ("raw"), with
    /// the customer's overrides applied.
    /// </summary>
    public class MetaTimeBetweenSurveysProvider : IMetaTimeBetweenSurveysProvider
    {
        private readonly IInstalledMetaTimeBetweenSurveysProvider _installed;
        private readonly IAdditionsMetaTimeBetweenSurveysProvider _additions;
        private readonly IOverridesMetaTimeBetweenSurveysProvider _overrides;
        private readonly Lazy<TimeBetweenSurveysData[]> _raw;
        private readonly Lazy<TimeBetweenSurveysData[]> _items;

        public MetaTimeBetweenSurveysProvider(IInstalledMetaTimeBetweenSurveysProvider installed,
            IAdditionsMetaTimeBetweenSurveysProvider additions,
            IOverridesMetaTimeBetweenSurveysProvider overrides)
        {
            _installed = installed;
            _additions = additions;
            _overrides = overrides;
            _raw = new Lazy<TimeBetweenSurveysData[]>(() =>
                _installed.GetTimeBetweenSurveys().Select(Map).Concat(_additions.GetTimeBetweenSurveys()).ToArray());
            // The overrides are written into the items they apply to, so they go onto copies and
            // the raw list keeps the installed and added values.
            _items = new Lazy<TimeBetweenSurveysData[]>(() => _overrides.ApplyTimeBetweenSurveysOverrides(_raw.Value.Select(x => x.CloneObjectBasedOnProperties()).ToArray()).ToArray());
        }

        public void Initialize()
        {
            var _ = _items.Value;
        }

        public TimeBetweenSurveysData GetFor(Guid id)
        {
            return _items.Value.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// The interval as text, e.g. "6 Month"; null for an unknown id.
        /// </summary>
        public string GetDisplayFor(Guid id)
        {
            var item = GetFor(id);
            if (item == null) return null;
            var unit = item.TimeBetweenSurveysUnit.HasValue ? ((TimeUnit)item.TimeBetweenSurveysUnit.Value).ToString() : string.Empty;
            return $"{item.TimeBetweenSurveys} {unit}".Trim();
        }

        public IEnumerable<TimeBetweenSurveysData> GetTimeBetweenSurveys()
        {
            return _items.Value.ToArray();
        }

        public IEnumerable<TimeBetweenSurveysData> GetTimeBetweenSurveysRaw()
        {
            return _raw.Value.ToArray();
        }

        public IEnumerable<int> GetTargetMonths()
        {
            return _items.Value.Where(x => x.TargetMonth.HasValue).Select(x => x.TargetMonth.Value).Distinct().OrderBy(x => x).ToArray();
        }

        public IEnumerable<int> GetTargetYears()
        {
            return _items.Value.Where(x => x.TargetYear.HasValue).Select(x => x.TargetYear.Value).Distinct().OrderBy(x => x).ToArray();
        }

        /// <summary>
        /// Each distinct grace period with its unit.
        /// </summary>
        public IEnumerable<Tuple<decimal?, int?>> GetGracePeriods()
        {
            return _items.Value.Where(x => x.GracePeriod.HasValue)
                .Select(x => Tuple.Create(x.GracePeriod, x.GracePeriodUnit))
                .Distinct()
                .ToArray();
        }

        public IEnumerable<TimeBetweenSurveysData> GetTimeBetweenSurveysOverrides()
        {
            return _overrides.GetTimeBetweenSurveysOverrides();
        }

        private static TimeBetweenSurveysData Map(MetaTimeBetweenSurveysItem item)
        {
            return new TimeBetweenSurveysData
            {
                Id = new Guid(item.Id),
                TimeBetweenSurveys = item.TimeBetweenSurveys,
                TimeBetweenSurveysUnit = item.TimeBetweenSurveysUnit,
                TargetMonth = item.TargetMonth,
                TargetYear = item.TargetYear,
                GracePeriod = item.GracePeriod,
                GracePeriodUnit = item.GracePeriodUnit,
                EarlySurveyLimitDays = item.EarlySurveyLimitDays,
                IsInstalled = true
            };
        }
    }
}
