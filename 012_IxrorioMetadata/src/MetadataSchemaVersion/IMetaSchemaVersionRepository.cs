using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetadataSchemaVersion
{
    public interface IMetaSchemaVersionRepository : IEntityRepository<MetaSchemaVersion>
    {
    }
}
