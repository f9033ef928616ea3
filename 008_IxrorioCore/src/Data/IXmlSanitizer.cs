/*
 * Same string-in, string-out shape as ITextSanitizer, but for XML content.
 */
namespace Ixrorio.Core.Data {
    public interface IXmlSanitizer {
        string Sanitize(string input);
    }
}
