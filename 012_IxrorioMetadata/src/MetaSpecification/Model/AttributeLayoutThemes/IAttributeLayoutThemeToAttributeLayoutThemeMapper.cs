using Meldemex.Core.Mapper;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public interface IAttributeLayoutThemeToAttributeLayoutThemeMapper : IPropertyMergeMapper<AttributeLayoutTheme, AttributeLayoutTheme>
    {
    }
}
