namespace Ixrorio.Metadata.MetaSpecification.Mappings
{
    using Meldemex.Core.Mapper;

    using Ixrorio.Metadata.MetaSpecification.Model.Preferences;

    public interface IModuleUserPreferencesToModuleDataUserPreferencesMapper : IPropertyMapper<ModuleUserPreferences, ModuleDataUserPreferences>
    {
    }
}
