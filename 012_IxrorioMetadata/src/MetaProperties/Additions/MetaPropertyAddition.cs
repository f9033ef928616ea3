using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaProperties.Additions
{
    /// <summary>
    /// One attribute value of a property the customer added, keyed by parent, property and
    /// attribute names (table PropertyAddition).
    /// </summary>
    public class MetaPropertyAddition : Entity, IAggregateRoot
    {
        public virtual string ParentName { get; set; }
        public virtual string PropertyName { get; set; }
        public virtual string AttributeName { get; set; }
        public virtual string AttributeValue { get; set; }
    }
}
