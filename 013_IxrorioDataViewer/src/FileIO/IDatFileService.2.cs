/*
 * Contract for file operations: reading lines, writing contents, and receiving or listing files on
 * an external system. Each file transfer reports a ProcessFileResult, and each write reports a
 * WriteFileResult.
 */
using System.Collections.Generic;
using System.Text;
using Ixrorio.Core;
using Ixrorio.Core.IO;

namespace Ixrorio.DataViewer.FileIO
{
    public interface IDatFileService
    {
        IEnumerable<string> Read(string filePath);
        /// <summary>
        /// The destination name defaults to an empty string, so callers may omit it.
        /// </summary>
        ProcessFileResult ReceiveFileFromAllegroToDestination(string pathAndFileName, string destinationName = "");
        ProcessFileResult ListFilesOnAllegro(string searchString, string outputFileName = "");
        string AllegroTempFileListFile();
        /// <summary>
        /// The encoding defaults to null, so callers may pass only the path and the contents.
        /// </summary>
        WriteFileResult WriteFile(string pathAndfileName, string outputFileContents, Encoding fileEncoding = null);
        ProcessFileResult ReceiveFilesInListFromAllegro(string pathAndFileName);
    }
}
