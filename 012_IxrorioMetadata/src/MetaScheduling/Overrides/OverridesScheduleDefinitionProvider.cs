/*
 * Supplies schedule definition overrides read from the bulk repository and converted to
 * ScheduleDefinitionData by _mapper. The Lazy field builds the sequence on the first call and
 * keeps it for the instance's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Core;
using Ixrorio.Metadata.MetaScheduling.Mappings;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
	public class OverridesScheduleDefinitionProvider : IOverridesScheduleDefinitionProvider
	{
		readonly IScheduleDefinitionOverrideToScheduleDefinitionDataMapper _mapper;

		readonly IBulkScheduleDefinitionOverrideRepository _scheduleDefinitionOverrideRepository;
		readonly Lazy<IEnumerable<ScheduleDefinitionData>> _overrides;

		public OverridesScheduleDefinitionProvider(IScheduleDefinitionOverrideToScheduleDefinitionDataMapper mapper, IBulkScheduleDefinitionOverrideRepository scheduleDefinitionOverrideRepository)
		{
			_mapper = mapper;
			_scheduleDefinitionOverrideRepository = scheduleDefinitionOverrideRepository;
			_overrides = new Lazy<IEnumerable<ScheduleDefinitionData>>(Initialize);
		}

		public IEnumerable<ScheduleDefinitionData> GetScheduleDefinitionOverrides()
			=> _overrides.Value.ToArray();

		/// <summary>
		/// The Select is left unmaterialized, so Lazy caches the query rather than its results.
		/// Each ToArray in GetScheduleDefinitionOverrides enumerates GetAll's result again and
		/// reruns the mapper on every row.
		/// </summary>
		IEnumerable<ScheduleDefinitionData> Initialize()
			=> _scheduleDefinitionOverrideRepository.GetAll().Select(MapOverrides);

		ScheduleDefinitionData MapOverrides(ScheduleDefinitionOverride scheduleDefinitionDataForQuery)
			=> _mapper.Map(scheduleDefinitionDataForQuery);
	}
}
