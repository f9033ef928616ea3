/*
 * Updates the schema version and reports through booleans whether it is up to date or obsolete.
 */
namespace Ixrorio.Metadata.MetadataSchemaVersion
{
    public interface IMetaSchemaVersionProvider
    {
        void UpdateMetaSchemaVersion();
        bool EnsureMetaSchemaIsUpToDate();
        bool SchemaVersionObsolete();
    }
}
