/*
 * Abstract base holding parent, property and attribute names plus the value as text, shared by
 * addition and override entries.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public abstract class MetadataPropertyAdditionOrOverride
    {
        public virtual string ParentName { get; set; }
        public virtual string PropertyName { get; set; }
        public virtual string AttributeName { get; set; }
        public virtual string Value { get; set; }
    }
}
