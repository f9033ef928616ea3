namespace Ixrorio.Metadata.MetaParents.Installed
{
    /// <summary>
    /// The installed (product) parents.
    /// </summary>
    public interface IInstalledMetaParentProvider : IMetaParentProviderBase
    {
    }
}
