namespace Ixrorio.Metadata.MetaParents.Additions
{
    /// <summary>
    /// The parents the customer added.
    /// </summary>
    public interface IAdditionsMetaParentProvider : IMetaParentProviderBase
    {
    }
}
