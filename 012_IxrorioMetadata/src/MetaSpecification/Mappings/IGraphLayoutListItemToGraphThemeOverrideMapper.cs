namespace Ixrorio.Metadata.MetaSpecification.Mappings
{
    using Meldemex.Core.Mapper;
    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Graph;
    using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

    public interface IGraphLayoutListItemToGraphThemeOverrideMapper : IPropertyMapper<GraphLayoutListItem, GraphThemeOverride>
    {
    }
}
