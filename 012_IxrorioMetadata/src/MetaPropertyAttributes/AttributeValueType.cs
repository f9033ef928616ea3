/*
 * Tells whether an attribute value is a literal or an expression.
 */
namespace Ixrorio.Metadata.MetaPropertyAttributes
{
    public enum AttributeValueType
    {
        Literal,
        Expression
    }
}
