using System.Collections.Generic;
using Ixrorio.Core.IO;

namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///     Provides methods for interacting with dat files.
    /// </summary>
    public interface IDatFileService
    {
        /// <summary>
        ///     The temp file that contains the list of files found on Allegro through
        ///     search and optionally receive.
        /// </summary>
        /// <returns>The temporary file name of the CE Files.</returns>
        string AllegroTempFileListFile();

        /// <summary>
        ///     Reads the lines of a '*.' file and returns an array of the strings read from that file.
        /// </summary>
        /// <param name="filePath">The files directory.</param>
        /// <returns>The lines read from a file.</returns>
        /// <exception cref="Ai.Core.AiException">Thrown if the file does not exist.</exception>
        IEnumerable<string> Read(string filePath);

        /// <summary>
        ///     Lists files from Allegro using CeFileXfer.
        /// </summary>
        /// <param name="searchString">search string used to find files</param>
        /// <param name="outputFileName">the file name that holds the list of files</param>
        /// <returns>The result of the process work to be completed.</returns>
        ProcessFileResult ListFilesOnAllegro(string searchString, string outputFileName = "");

        /// <summary>
        ///     Receives the file from allegro and saves it to the provided destination location.
        /// </summary>
        /// <param name="pathAndFileName">The path and name of the file to receive.</param>
        /// <param name="destinationName">The path and name of the location to save the file.</param>
        /// <returns>The result of the process work to be completed.</returns>
        ProcessFileResult ReceiveFileFromAllegroToDestination(string pathAndFileName, string destinationName = "");

        /// <summary>
        ///     Receives the files listed in the provided path and file name from Allegro.
        /// </summary>
        /// <param name="pathAndFileName">The path and filename that contains the list of files to receive.</param>
        /// <returns>Result of the process.</returns>
        ProcessFileResult ReceiveFilesInListFromAllegro(string pathAndFileName);

        /// <summary>
        ///     Writes the provided contents into the provided output directory.
        /// </summary>
        /// <param name="pathAndFileName">The Path and File name to save the file.</param>
        /// <param name="outputFileContents">The output file contents.</param>
        /// <param name="fileEncoding">Encoding of the file.</param>
        /// <returns>The result of the write process.</returns>
        WriteFileResult WriteFile(string pathAndFileName, string outputFileContents, System.Text.Encoding fileEncoding = null);
    }
}
