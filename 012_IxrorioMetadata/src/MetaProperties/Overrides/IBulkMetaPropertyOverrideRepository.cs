using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaProperties.Overrides
{
    public interface IBulkMetaPropertyOverrideRepository : IBulkEntityRepository<MetaPropertyOverride>
    {
    }
}
