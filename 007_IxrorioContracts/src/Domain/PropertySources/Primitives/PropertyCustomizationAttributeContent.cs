/*
 * Holds an attribute name as a public field rather than a property.
 */
namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    public class PropertyCustomizationAttributeContent
    {
        public string Name;
    }
}
