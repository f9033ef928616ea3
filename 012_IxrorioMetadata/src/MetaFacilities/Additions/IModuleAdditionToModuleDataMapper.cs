using Meldemex.Core.Mapper;
using Ixrorio.Contracts.Query.PropertySources.Results;
using Ixrorio.Metadata.MetaModules.Additions;

namespace Ixrorio.Metadata.MetaFacilities.Additions
{
    public interface IModuleAdditionToModuleDataMapper : IPropertyMapper<ModuleAddition, ModuleData>
    {
    }
}
