namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    /// <summary>
    /// The meta property attributes set in code by the code-installed property configurations.
    /// </summary>
    public interface ICodeInstalledMetaPropertiesProvider : IMetaPropertiesProviderBase
    {
    }
}
