namespace Ixrorio.Metadata.MetaPropertyServices
{
    using Core.Primitives;

    /// <summary>
    /// Expands minigrids into their properties
    /// </summary>
    public interface IMiniGridPropertyExpander
    {
        /// <summary>
        /// Gets minigrid properties for a specific parent
        /// </summary>
        /// <param name="miniGridParentKey">The minigrid parent</param>
        MetaPropertyKey[] GetMiniGridOwnerProps(MetaParentKey miniGridParentKey);
    }
}
