using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaModules.Additions
{
    public interface IModuleAdditionRepository : IIdQueryableRepository<ModuleAddition>, IWriteableRepository<ModuleAddition>,
        IBulkQueryableRepository<ModuleAddition>
    {
    }
}
