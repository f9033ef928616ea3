/*
 * Locates the connection settings file; TryGetPath pairs a success flag with the path in its out
 * parameter.
 */
namespace Ixrorio.Core.Bootstrapping {
    public interface IConnectionSettingsFilePathResolver {
        bool TryGetPath(out string path);
        string GetPath();
        bool Exists();
        void LookForPreviousVersionFileAndCopyForward();
    }
}
