using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// The customer's override of a scheduling type (table ScheduleTypeSettingOverride, keys in
    /// Wkmk.ScheduleTypeSettingOverride).
    /// </summary>
    public class ScheduleTypeSettingOverride : Entity, IAggregateRoot
    {
    }
}
