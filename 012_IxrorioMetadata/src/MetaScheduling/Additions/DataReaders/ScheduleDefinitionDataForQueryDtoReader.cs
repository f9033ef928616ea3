using System;
using Ixrorio.Metadata.MetaScheduling.Additions;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Additions.DataReaders
{
    /// <summary>
    /// Reads ScheduleDefinitionDataForQuery rows by column name.
    /// </summary>
    public class ScheduleDefinitionDataForQueryDtoReader : DtoDataReaderBase<ScheduleDefinitionDataForQuery>
    {
        protected override void Fill(ScheduleDefinitionDataForQuery item)
        {
            item.Id = Get<Guid>("Id");
            item.ScheduleName = Get<string>("ScheduleName");
            item.ScheduleByRightOfWay = Get<bool?>("ScheduleByRightOfWay");
            item.ScheduleTypeSettingIdList = Get<string>("ScheduleTypeSettingIdList");
        }
    }
}
