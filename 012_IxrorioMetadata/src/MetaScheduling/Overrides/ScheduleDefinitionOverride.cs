using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// The customer's override of a schedule definition (table ScheduleDefinitionOverride, keys in
    /// Wkmk.ScheduleDefinitionOverride).
    /// </summary>
    public class ScheduleDefinitionOverride : Entity, IAggregateRoot
    {
    }
}
