using System;
using Ixrorio.Metadata.MetaScheduling.Overrides;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaScheduling.Overrides.DataReaders
{
    /// <summary>
    /// Reads ScheduleDefinitionOverride rows by column name.
    /// </summary>
    public class ScheduleDefinitionOverrideDtoReader : DtoDataReaderBase<ScheduleDefinitionOverride>
    {
        protected override void Fill(ScheduleDefinitionOverride item)
        {
            item.Id = Get<Guid>("Id");
            item.ScheduleByRightOfWay = Get<bool?>("ScheduleByRightOfWay");
            item.ScheduleDefinitionId = Get<Guid>("ScheduleDefinitionId");
            item.ScheduleName = Get<string>("ScheduleName");
            item.ScheduleTypeSettingIdList = Get<string>("ScheduleTypeSettingIdList");
        }
    }
}
