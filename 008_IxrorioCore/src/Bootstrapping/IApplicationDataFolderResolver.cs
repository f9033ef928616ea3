/*
 * Supplies the application's data folder path, and an earlier one per minor version number.
 */
namespace Ixrorio.Core.Bootstrapping {
    public interface IApplicationDataFolderResolver {
        string GetIxrorioApplicationDataPath();

        string GetPriorIxrorioApplicationMinorDataPath(int minorVersion);
    }
}
