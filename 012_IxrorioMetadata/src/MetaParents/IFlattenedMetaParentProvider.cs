namespace Ixrorio.Metadata.MetaParents
{
    /// <summary>
    /// The installed parents merged with the customer's added parents.
    /// </summary>
    public interface IFlattenedMetaParentProvider : IMetaParentProviderBase
    {
    }
}
