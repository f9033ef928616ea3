using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    public interface IBulkTimeBetweenSurveysSettingOverrideRepository : IBulkEntityRepository<TimeBetweenSurveysSettingOverride>
    {
    }
}
