using System;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// The pair a hierarchy-level schedule setting is looked up by.
    /// </summary>
    public class HierarchyLevelSchedule
    {
        public Guid SchedulingTypeId { get; set; }
        public Guid HierarchyId { get; set; }
    }
}
