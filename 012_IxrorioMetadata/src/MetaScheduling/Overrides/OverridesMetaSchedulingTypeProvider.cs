/*
 * Loads scheduling-type setting overrides from the bulk repository once per provider instance and
 * applies them to scheduling type settings. The first call to either public method triggers
 * Initialize through the Lazy field, which maps every repository row and caches the array; later
 * calls reuse it. ApplySchedulingTypesOverrides replaces each type that has an override, matched
 * by SchedulingTypeId against the type's Id, with the mapper's merge of the two.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Mappings;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
	public class OverridesMetaSchedulingTypeProvider : IOverridesMetaSchedulingTypeProvider
	{
		readonly ISchedulingTypeSettingsOverrideDataToSchedulingTypeSettingsDataMapper _settingsMapper;
		readonly ISchedulingTypeSettingOverrideToSchedulingTypeSettingsOverrideDataMapper _settingMapper;
		readonly Lazy<IEnumerable<SchedulingTypeSettingsOverrideData>> _overrides;

		readonly IBulkScheduleTypeSettingOverrideRepository _scheduleTypeSettingOverrideRepository;

		public OverridesMetaSchedulingTypeProvider(ISchedulingTypeSettingsOverrideDataToSchedulingTypeSettingsDataMapper settingsMapper,
			ISchedulingTypeSettingOverrideToSchedulingTypeSettingsOverrideDataMapper settingMapper,
			IBulkScheduleTypeSettingOverrideRepository scheduleTypeSettingOverrideRepository)
		{
			_settingsMapper = settingsMapper;
			_settingMapper = settingMapper;
			_scheduleTypeSettingOverrideRepository = scheduleTypeSettingOverrideRepository;
			_overrides = new Lazy<IEnumerable<SchedulingTypeSettingsOverrideData>>(Initialize);
		}

		public IEnumerable<SchedulingTypeSettingsData> ApplySchedulingTypesOverrides(IEnumerable<SchedulingTypeSettingsData> types)
		{
			// Each matching type is looked up again in Map with Single, which throws if two
			// overrides share a SchedulingTypeId. Example: types A and B with one override for A
			// give [merge(A), B].
			var schedulingTypeSettingsOverrideData = _overrides.Value.ToArray();
			return
				types.Select(
					st =>
						schedulingTypeSettingsOverrideData.Any((SchedulingTypeSettingsOverrideData o) => o.SchedulingTypeId == st.Id) ? Map(st) : st)
					.ToArray();
		}

		public IEnumerable<SchedulingTypeSettingsOverrideData> GetSchedulingTypesOverrides()
			=> _overrides.Value.ToArray();

		IEnumerable<SchedulingTypeSettingsOverrideData> Initialize()
			=> _scheduleTypeSettingOverrideRepository.GetAll().Select(MapOverride).ToArray();

		SchedulingTypeSettingsData Map(SchedulingTypeSettingsData st)
			=> _settingsMapper.Map(_overrides.Value.Single(o => o.SchedulingTypeId == st.Id), st);

		SchedulingTypeSettingsOverrideData MapOverride(ScheduleTypeSettingOverride schedulingTypeSettingOverride)
			=> _settingMapper.Map(schedulingTypeSettingOverride);
	}
}
