/*
 * Holds the current schema version, exposed as a get-only property and changed through
 * SetCurrentVersion.
 */
namespace Ixrorio.Metadata.MetadataSchemaVersion
{
    public interface ICurrentMetadataVersion
    {
        MetaSchemaVersion CurrentVersion { get; }
        void SetCurrentVersion(MetaSchemaVersion currentVersion);
    }
}
