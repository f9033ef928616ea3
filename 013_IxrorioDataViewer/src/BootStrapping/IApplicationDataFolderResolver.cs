/*
 * Resolves the application's data folder path, and the folder of an earlier minor version.
 */
namespace Ixrorio.DataViewer.BootStrapping
{
	public interface IApplicationDataFolderResolver
	{
		string GetIxrorioApplicationDataPath();

		string GetPriorIxrorioApplicationMinorDataPath(int minorVersion);
	}
}
