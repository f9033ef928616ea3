/*
 * Named customization attribute with a settable value of any type.
 */
namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    public class MetaPropertyCustomizationAttribute : IMetaPropertyCustomizationAttribute
    {
        /// <summary>
        /// A string argument, or a null literal, selects this overload; both constructors store the
        /// same two values.
        /// </summary>
        public MetaPropertyCustomizationAttribute(string attributeName, string attributeValue)
        {
            AttributeName = attributeName;
            AttributeValue = attributeValue;
        }

        public string AttributeName { get; set; }

        public object AttributeValue { get; set; }

        public MetaPropertyCustomizationAttribute(string attributeName, object attributeValue)
        {
            AttributeName = attributeName;
            AttributeValue = attributeValue;
        }
    }
}
