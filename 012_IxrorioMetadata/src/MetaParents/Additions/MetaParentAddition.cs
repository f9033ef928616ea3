using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaParents.Additions
{
    /// <summary>
    /// A parent (table) the customer added (table MetaParentAddition, keys in Wkmk.MetaParentAddition).
    /// Converted to a MetaParentsItem by MetadataParentAdditionToMetaParentItemConverter.
    /// </summary>
    public class MetaParentAddition : Entity, IAggregateRoot
    {
        public virtual string Parent { get; set; }
        public virtual string Name { get; set; }
        public virtual string FacilityType { get; set; }
        public virtual string Caption { get; set; }
        public virtual string ThreeLetterAlias { get; set; }
        public virtual DataLevel? DataLevel { get; set; }
        public virtual bool? UserCanAddProperties { get; set; }
        public virtual bool? AllowChangeLog { get; set; }
    }
}
