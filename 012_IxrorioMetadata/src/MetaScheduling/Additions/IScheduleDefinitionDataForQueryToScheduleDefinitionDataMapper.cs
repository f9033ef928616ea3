using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    public interface IScheduleDefinitionDataForQueryToScheduleDefinitionDataMapper
        : IPropertyMapper<ScheduleDefinitionDataForQuery, ScheduleDefinitionData>
    {
    }
}
