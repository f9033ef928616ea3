using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    public interface ITimeBetweenSurveysSettingOverrideToTimeBetweenSurveysOverrideDataMapper
        : IPropertyMapper<TimeBetweenSurveysSettingOverride, TimeBetweenSurveysOverrideData>
    {
    }
}
