namespace Ixrorio.Metadata.MetaPropertyServices
{
    using Core.Primitives;

    /// <summary>
    /// Provides a caption from a MetaPropertyKey
    /// </summary>
    public interface IPropertyCaptionResolver
    {
        /// <summary>
        /// Gets the caption for the passed MetaPropertyKey
        /// </summary>
        /// <param name="key">The MetaPropertyKey to get the caption for</param>
        /// <returns>The caption</returns>
        string GetCaptionFor(MetaPropertyKey key);

        /// <summary>
        /// Gets the FieldComputer caption for the passed MetaPropertyKey
        /// </summary>
        /// <param name="key">The MetaPropertyKey to get the caption for</param>
        /// <returns>The caption</returns>
        string GetFieldComputerShortCaptionFor(MetaPropertyKey key);

        /// <summary>
        /// Gets the raw caption for the passed MetaPropertyKey
        /// </summary>
        /// <param name="key">The MetaPropertyKey to get the caption for</param>
        /// <returns>The caption</returns>
        string GetRawCaptionFor(MetaPropertyKey key);
    }
}
