/*
 * Immutable pair of an attribute name and a value, used as one criterion when querying parent or
 * property keys.
 */
namespace Ixrorio.Metadata.MetaProperties
{
    public class AttributeValue
    {
        public AttributeValue(string attribute, object value)
        {
            Attribute = attribute;
            Value = value;
        }

        public string Attribute { get; private set; }
        public object Value { get; private set; }
    }
}
