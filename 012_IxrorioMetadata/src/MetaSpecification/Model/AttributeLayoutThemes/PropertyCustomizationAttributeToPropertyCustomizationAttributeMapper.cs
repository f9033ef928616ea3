/*
 * Creates a new PropertyCustomizationAttribute carrying only the source's Name and Description.
 * The constructor receives an empty name that is then overwritten. A null source throws
 * NullReferenceException when its properties are read.
 */
using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public class PropertyCustomizationAttributeToPropertyCustomizationAttributeMapper : IPropertyCustomizationAttributeToPropertyCustomizationAttributeMapper
    {
        public PropertyCustomizationAttribute Map(PropertyCustomizationAttribute source)
        {
            return new PropertyCustomizationAttribute(string.Empty)
                {
                    Name = source.Name,
                    Description = source.Description
                };
        }
    }
}
