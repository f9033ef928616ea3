namespace Ixrorio.Metadata.MetaPropertyServices
{
    /// <summary>
    /// Escapes and Unescapes captions of MetaProperties
    /// </summary>
    public interface ICaptionEscaper
    {
        /// <summary>
        /// Escapes the caption by performing translation and embedded tokens
        /// </summary>
        /// <param name="caption">The caption to escape</param>
        string GetEscapedCaption(string caption);

        /// <summary>
        /// Unescapes the caption by resolving the caption for a specific culture
        /// </summary>
        /// <param name="caption">The caption to unescape</param>
        string GetUnescapedCaption(string caption);
    }
}
