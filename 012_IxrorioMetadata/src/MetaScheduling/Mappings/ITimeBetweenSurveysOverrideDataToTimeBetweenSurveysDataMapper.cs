using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Applies an override onto the time-between-surveys setting it overrides.
    /// </summary>
    public interface ITimeBetweenSurveysOverrideDataToTimeBetweenSurveysDataMapper
        : IPropertyMergeMapper<TimeBetweenSurveysOverrideData, TimeBetweenSurveysData>
    {
    }
}
