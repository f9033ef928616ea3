namespace Ixrorio.Metadata.MetaSpecification.Mappings
{
    using Meldemex.Core.Mapper;
    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
    using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

    public interface IDynaFormLayoutToFormThemeAdditionMapper : IPropertyMapper<DynaFormLayout, FormThemeAddition>
    {
    }
}
