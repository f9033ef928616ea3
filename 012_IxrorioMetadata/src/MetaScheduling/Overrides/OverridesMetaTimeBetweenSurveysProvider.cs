/*
 * Applies time-between-surveys overrides to time-between-surveys data, loading the overrides once
 * per instance. The Lazy field runs Initialize on first use, maps every repository row through
 * _overrideMapper and caches the array. ApplyTimeBetweenSurveysOverrides keeps each item that has
 * no override whose TimeBetweenSurveysId equals its Id. It swaps each matching item for
 * _dataMapper's merge of override and item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Mappings;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
	public class OverridesMetaTimeBetweenSurveysProvider : IOverridesMetaTimeBetweenSurveysProvider
	{
		readonly ITimeBetweenSurveysSettingOverrideToTimeBetweenSurveysOverrideDataMapper _overrideMapper;
		readonly ITimeBetweenSurveysOverrideDataToTimeBetweenSurveysDataMapper _dataMapper;
		readonly Lazy<IEnumerable<TimeBetweenSurveysOverrideData>> _overrides;

		readonly IBulkTimeBetweenSurveysSettingOverrideRepository _timeBetweenSurveysRepository;

		public OverridesMetaTimeBetweenSurveysProvider(ITimeBetweenSurveysSettingOverrideToTimeBetweenSurveysOverrideDataMapper overrideMapper, ITimeBetweenSurveysOverrideDataToTimeBetweenSurveysDataMapper dataMapper, IBulkTimeBetweenSurveysSettingOverrideRepository timeBetweenSurveysRepository)
		{
			_overrideMapper = overrideMapper;
			_dataMapper = dataMapper;
			_timeBetweenSurveysRepository = timeBetweenSurveysRepository;
			_overrides = new Lazy<IEnumerable<TimeBetweenSurveysOverrideData>>(Initialize);
		}

		IEnumerable<TimeBetweenSurveysOverrideData> Initialize()
			=> _timeBetweenSurveysRepository.GetAll().Select(MapOverride).ToArray();

		TimeBetweenSurveysOverrideData MapOverride(TimeBetweenSurveysSettingOverride timeBetweenSurveysSettingOverride)
			=> _overrideMapper.Map(timeBetweenSurveysSettingOverride);

		public IEnumerable<TimeBetweenSurveysData> ApplyTimeBetweenSurveysOverrides(IEnumerable<TimeBetweenSurveysData> types)
		{
			// The output is materialized with ToArray, so the mapping happens once per call rather
			// than on every enumeration.
			var timeBetweenSurveysOverrideData = _overrides.Value.ToArray();
			return
				types.Select(st => timeBetweenSurveysOverrideData.Any(o => o.TimeBetweenSurveysId == st.Id) ? Map(st) : st)
					.ToArray();
		}

		TimeBetweenSurveysData Map(TimeBetweenSurveysData st)
		{
			// Single throws if two cached overrides share the item's Id. Any in the caller
			// guarantees that at least one exists.
			var mapper = _overrides.Value.ToArray().Single(o => o.TimeBetweenSurveysId == st.Id);
			return _dataMapper.Map(mapper, st);
		}

		public IEnumerable<TimeBetweenSurveysOverrideData> GetTimeBetweenSurveysOverrides()
			=> _overrides.Value.ToArray();
	}
}
