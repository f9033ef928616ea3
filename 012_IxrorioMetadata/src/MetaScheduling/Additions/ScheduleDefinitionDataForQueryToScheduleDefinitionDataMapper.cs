using System;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Core.Serialization;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    /// <summary>
    /// A schedule definition the customer added. The stored id list is a serialized IdListData;
    /// empty text gives an empty list.
    /// </summary>
    public class ScheduleDefinitionDataForQueryToScheduleDefinitionDataMapper : IScheduleDefinitionDataForQueryToScheduleDefinitionDataMapper
    {
        private readonly INewtonsoftObjectSerializer _serializer;

        public ScheduleDefinitionDataForQueryToScheduleDefinitionDataMapper(INewtonsoftObjectSerializer serializer)
        {
            _serializer = serializer;
        }

        public ScheduleDefinitionData Map(ScheduleDefinitionDataForQuery source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new ScheduleDefinitionData
            {
                Id = source.Id,
                ScheduleName = source.ScheduleName,
                ScheduleByRightOfWay = source.ScheduleByRightOfWay,
                ScheduleTypeSettingIdList = string.IsNullOrWhiteSpace(source.ScheduleTypeSettingIdList)
                    ? new Guid[0]
                    : _serializer.Deserialize<IdListData>(source.ScheduleTypeSettingIdList).IdList
            };
        }
    }
}
