/*
 * Takes an input string and returns a sanitized string for text content.
 */
namespace Ixrorio.Core.Data {
    public interface ITextSanitizer {
        string Sanitize(string input);
    }
}
