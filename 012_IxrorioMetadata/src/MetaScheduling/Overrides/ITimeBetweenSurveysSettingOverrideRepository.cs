/*
 * Entity repository for TimeBetweenSurveysSettingOverride that adds a read accepting any number of
 * time-between-surveys Guids.
 */
using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    public interface ITimeBetweenSurveysSettingOverrideRepository : IEntityRepository<TimeBetweenSurveysSettingOverride>
    {
        TimeBetweenSurveysSettingOverride[] GetByTimeBetweenSurveysId(params Guid[] timeBetweenSurveysId);
    }
}
