/*
 * Returns a path for a file name; the optional searchPattern defaults to null.
 */
namespace Ixrorio.Core.IO {
	public interface IPathLocator {
        string FindPath( string fileName, string searchPattern = null );
	}
}
