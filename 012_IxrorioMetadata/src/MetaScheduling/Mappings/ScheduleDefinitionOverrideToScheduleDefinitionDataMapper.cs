using System;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Metadata.MetaScheduling.Primatives;
using Ixrorio.Core.Serialization;
using Ixrorio.Metadata.MetaScheduling.Overrides;

namespace Ixrorio.Metadata.MetaScheduling.Mappings
{
    /// <summary>
    /// An override takes the id of the schedule definition it overrides, so the provider can put it
    /// in that definition's place. The stored id list is a serialized IdListData; empty text gives
    /// an empty list.
    /// </summary>
    public class ScheduleDefinitionOverrideToScheduleDefinitionDataMapper : IScheduleDefinitionOverrideToScheduleDefinitionDataMapper
    {
        private readonly INewtonsoftObjectSerializer _serializer;

        public ScheduleDefinitionOverrideToScheduleDefinitionDataMapper(INewtonsoftObjectSerializer serializer)
        {
            _serializer = serializer;
        }

        public ScheduleDefinitionData Map(ScheduleDefinitionOverride source)
        {
            if (source == null) throw new ArgumentNullException("source");
            return new ScheduleDefinitionData
            {
                Id = source.ScheduleDefinitionId,
                ScheduleName = source.ScheduleName,
                ScheduleByRightOfWay = source.ScheduleByRightOfWay,
                ScheduleTypeSettingIdList = string.IsNullOrWhiteSpace(source.ScheduleTypeSettingIdList)
                    ? new Guid[0]
                    : _serializer.Deserialize<IdListData>(source.ScheduleTypeSettingIdList).IdList,
                IsOverride = true
            };
        }
    }
}
