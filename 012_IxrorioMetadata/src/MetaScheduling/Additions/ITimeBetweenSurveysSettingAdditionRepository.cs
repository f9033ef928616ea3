using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    public interface ITimeBetweenSurveysSettingAdditionRepository : IEntityRepository<TimeBetweenSurveysSettingAddition>,
        IBulkQueryableEntityRepository<TimeBetweenSurveysSettingAddition>
    {
    }
}
