/*
 * Given a source name, the existing names and maxLength, returns a generated name string.
 */
namespace Ixrorio.Core.Extensions {
    public interface IUniqueNameGenerator {
        string GenerateUniqueName(string sourceName, string[] existingNames, int maxLength);
    }
}
