using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Query.PropertySources.Results;
using Ixrorio.Metadata.MetaModules.Installed;

namespace Ixrorio.Metadata.MetaFacilities.Additions
{
    public interface IMetaModuleInfoToModuleDataMapper : IPropertyMapper<MetaModulesItem, ModuleData>
    {
    }
}
