namespace Meldemex.Ui.Core.Text
{
    /// <summary>
    /// Collects "key: value" lines, raw lines and group separators, aligned, for the clipboard.
    /// </summary>
    public interface IClipboardStringBuilder
    {
        IClipboardStringBuilder AppendLine(string key, object value);
        IClipboardStringBuilder AppendLine(object value);
        IClipboardStringBuilder AppendLineGroup();
        void CopyToClipboard();
    }
}
