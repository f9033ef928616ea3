using System.Collections.Generic;

namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///   Parses the provided header file.
    /// </summary>
    public interface IHeaderFileParser
    {
        /// <summary>
        ///   Parses the provided file information on whether the file is a pre-parsed pre-viewed file.
        /// </summary>
        /// <param name="filePath">The file to parse.</param>
        /// <returns>
        ///   The parsed header file and its contents.
        /// </returns>
        IEnumerable<string> ParseFile(string filePath);
    }
}
