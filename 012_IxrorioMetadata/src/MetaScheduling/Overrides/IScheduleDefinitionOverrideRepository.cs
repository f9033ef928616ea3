/*
 * Entity repository for ScheduleDefinitionOverride that adds a lookup and a deletion, both keyed
 * by a schedule definition Guid.
 */
using Ixrorio.Core.Domain;
using System;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
	public interface IScheduleDefinitionOverrideRepository : IEntityRepository<ScheduleDefinitionOverride>
	{
		void DeleteByScheduleDefinitionId(Guid scheduleDefinitionId);

		ScheduleDefinitionOverride[] GetByScheduleDefinitionId(Guid scheduleDefinitionId);
	}
}
