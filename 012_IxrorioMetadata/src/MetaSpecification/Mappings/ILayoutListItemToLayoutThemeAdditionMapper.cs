namespace Ixrorio.Metadata.MetaSpecification.Mappings
{
    using Meldemex.Core.Mapper;
    using Ixrorio.Contracts.Domain.Themes.Layout;
    using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

    public interface ILayoutListItemToLayoutThemeAdditionMapper : IPropertyMapper<LayoutListItem, LayoutThemeAddition>
    {
    }
}
