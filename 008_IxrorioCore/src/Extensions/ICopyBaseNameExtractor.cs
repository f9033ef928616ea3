/*
 * Returns a base name derived from a given source name string.
 */
namespace Ixrorio.Core.Extensions {
    public interface ICopyBaseNameExtractor {
        string GetBaseName(string sourceName);
    }
}
