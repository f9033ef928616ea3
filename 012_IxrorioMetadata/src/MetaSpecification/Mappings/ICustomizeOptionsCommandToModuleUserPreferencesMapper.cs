namespace Ixrorio.Metadata.MetaSpecification.Mappings
{
    using Meldemex.Core.Mapper;
    using Ixrorio.Contracts.Specification.OutputSpecification.Commands;
    using Ixrorio.Metadata.MetaSpecification.Model.Preferences;

    public interface ICustomizeOptionsCommandToModuleUserPreferencesMapper : IPropertyMergeMapper<CustomizeOptionsCommand, ModuleUserPreferences>
    {
    }
}
