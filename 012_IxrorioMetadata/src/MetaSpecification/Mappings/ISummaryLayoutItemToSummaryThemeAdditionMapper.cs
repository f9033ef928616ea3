namespace Ixrorio.Metadata.MetaSpecification.Mappings
{
    using Meldemex.Core.Mapper;
    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
    using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

    public interface ISummaryLayoutItemToSummaryThemeAdditionMapper : IPropertyMapper<SummaryLayoutItem, SummaryThemeAddition>
    {
    }
}
