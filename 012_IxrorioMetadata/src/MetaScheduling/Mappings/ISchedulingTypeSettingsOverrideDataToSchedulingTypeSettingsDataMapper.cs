using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// Applies an override onto the scheduling type settings it overrides.
    /// </summary>
    public interface ISchedulingTypeSettingsOverrideDataToSchedulingTypeSettingsDataMapper
        : IPropertyMergeMapper<SchedulingTypeSettingsOverrideData, SchedulingTypeSettingsData>
    {
    }
}
