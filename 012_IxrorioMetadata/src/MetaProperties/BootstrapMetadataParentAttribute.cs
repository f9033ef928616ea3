/*
 * Holds a value set on one attribute of a parent; ToString joins the parent and attribute names
 * with a dot, for example "P.A".
 */
namespace Ixrorio.Metadata.MetaProperties
{
    public class BootstrapMetadataParentAttribute
    {
        public string Parent { get; private set; }
        public string Attribute { get; private set; }
        public object Value { get; private set; }

        public BootstrapMetadataParentAttribute(string parent, string attribute, object value)
        {
            Parent = parent;
            Attribute = attribute;
            Value = value;
        }

        public override string ToString()
        {
            return Parent + "." + Attribute;
        }
    }
}
