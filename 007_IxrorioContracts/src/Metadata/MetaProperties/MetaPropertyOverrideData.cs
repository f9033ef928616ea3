/*
 * Override record naming a parent, a property and an attribute, and carrying the new value as a
 * string.
 */
namespace Ixrorio.Contracts.Metadata.MetaProperties
{
    public class MetaPropertyOverrideData
    {
        public string ParentName { get; set; }
        public string PropertyName { get; set; }

        public string AttributeName { get; set; }
        public string Value { get; set; }
    }
}
