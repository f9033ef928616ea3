using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Metadata.MetaScheduling.Additions;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    public interface IScheduleTypeSettingAdditionToSchedulingTypeSettingsDataMapper
        : IPropertyMapper<ScheduleTypeSettingAddition, SchedulingTypeSettingsData>
    {
    }
}
