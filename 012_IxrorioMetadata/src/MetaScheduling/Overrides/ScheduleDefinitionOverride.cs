using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// The customer's override of a schedule definition (table ScheduleDefinitionOverride, keys in
    /// Wkmk.ScheduleDefinitionOverride). ScheduleTypeSettingIdList holds a serialized IdListData.
    /// </summary>
    public class ScheduleDefinitionOverride : Entity, IAggregateRoot
    {
        public virtual bool? ScheduleByRightOfWay { get; set; }
        public virtual Guid ScheduleDefinitionId { get; set; }
        public virtual string ScheduleName { get; set; }
        public virtual string ScheduleTypeSettingIdList { get; set; }
    }
}
