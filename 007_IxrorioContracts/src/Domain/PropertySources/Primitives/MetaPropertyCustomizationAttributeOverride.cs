/*
 * Named attribute value, fixed at construction, unlike the settable
 * MetaPropertyCustomizationAttribute.
 */
namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    public class MetaPropertyCustomizationAttributeOverride : IMetaPropertyCustomizationAttribute
    {
        public string AttributeName { get; private set; }
        public object AttributeValue { get; private set; }


        public MetaPropertyCustomizationAttributeOverride(string attributeName, object attributeValue)
        {
            AttributeName = attributeName;
            AttributeValue = attributeValue;
        }
    }

}
