namespace Ixrorio.Metadata.MetaProperties.Installed
{
    /// <summary>
    /// The installed (product) meta properties, read from the installed data and the code-installed
    /// configurations.
    /// </summary>
    public interface IInstalledMetaPropertiesProvider : IMetaPropertiesProviderBase
    {
    }
}
