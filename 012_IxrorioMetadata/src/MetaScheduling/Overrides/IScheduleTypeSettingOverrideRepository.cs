/*
 * Entity repository for ScheduleTypeSettingOverride that adds reads and deletes keyed by
 * scheduling type Guids, passed as params arrays.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    public interface IScheduleTypeSettingOverrideRepository : IEntityRepository<ScheduleTypeSettingOverride>
    {
        ScheduleTypeSettingOverride[] GetBySchedulingTypeId(params Guid[] schedulingTypeIds);
		void DeleteBySchedulingTypeId(params Guid[] schedulingTypeIds);
	    Guid[] GetContainedIds(Guid[] guids);
    }
}
