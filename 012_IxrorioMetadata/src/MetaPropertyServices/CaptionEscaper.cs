namespace Ixrorio.Metadata.MetaPropertyServices
{
    /// <summary>
    /// Makes a caption safe inside a quoted string literal of the expression language, where a
    /// single quote is written twice, and turns such text back into the caption.
    /// </summary>
    public class CaptionEscaper : ICaptionEscaper
    {
        public string GetEscapedCaption(string caption)
        {
            return caption.Replace("'", "''");
        }

        public string GetUnescapedCaption(string caption)
        {
            return caption.Replace("''", "'");
        }
    }
}
