using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public interface IPropertyCustomizationAttributeToPropertyCustomizationAttributeMapper
        : IPropertyMapper<PropertyCustomizationAttribute, PropertyCustomizationAttribute>
    {
    }
}
