using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.Hierarchy
{
    /// <summary>
    /// A folder of the right-of-way hierarchy (table Hierarchy, keys in Wkmk.Hierarchy). HierarchyId is
    /// the folder it sits in (null at the top); Level counts from the top.
    /// </summary>
    public class Hierarchy : Entity, IAggregateRoot
    {
        public virtual string FolderName { get; set; }
        public virtual Guid? HierarchyId { get; set; }
        public virtual int Level { get; set; }
        public virtual Guid? PipelineId { get; set; }
        public virtual Guid? RightOfWayId { get; set; }
        public virtual int? Type { get; set; }
    }
}
