/*
 * Puts file checks, reads, deletes and copies, directory checks and creation, and lookups of the
 * temp, current and common application data paths behind one interface. ReadFile returns a
 * StreamReader that the caller receives.
 */
using System.IO;

namespace Meldemex.Core.FileSystem
{
    public interface IFileSystemProvider
    {
        string GetTempPath();
        bool CanWriteToFile(string fileName);
        bool FileIsOpen(string fileName);
        bool FileExists(string fileName);
        bool DeleteFile(string fileName);
        StreamReader ReadFile(string fileName);
        bool DirectoryExists(string path);
        void CreateDirectory(string path);
        string GetCurrentDirectory();
        string GetCommonApplicationDataPath();

        bool CopyFile(string sourceFileName, string fileName);
    }
}
