namespace Ixrorio.Metadata.MetadataSchemaVersion
{
    /// <summary>
    /// Holds the metadata version the cached metadata was built from.
    /// </summary>
    public class CurrentMetadataVersion : ICurrentMetadataVersion
    {
        public MetaSchemaVersion CurrentVersion { get; private set; }

        public void SetCurrentVersion(MetaSchemaVersion currentVersion)
        {
            CurrentVersion = currentVersion;
        }
    }
}
