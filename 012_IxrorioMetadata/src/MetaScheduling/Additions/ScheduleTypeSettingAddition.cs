using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    /// <summary>
    /// A scheduling type the customer added (table ScheduleTypeSettingAddition, keys in
    /// Wkmk.ScheduleTypeSettingAddition).
    /// </summary>
    public class ScheduleTypeSettingAddition : Entity, IAggregateRoot
    {
    }
}
