using System.IO;

namespace Meldemex.Core.Extensions
{
    public static class FileSystemExtensions
    {
        /// <summary>
        /// Bare file names give an empty folder and are skipped. CreateDirectory does nothing if
        /// the folder already exists.
        /// </summary>
        public static void EnsureFolderExists(this string filePath)
        {
            var folder = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrWhiteSpace(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }

        /// <summary>
        /// True when the error is a sharing or lock violation: another process holds the file open.
        /// </summary>
        public static bool IsFileBeingUsedByAnotherProcess(this IOException exception)
        {
            var errorCode = exception.HResult & 0xFFFF;
            return errorCode == 32 || errorCode == 33;
        }
    }
}
