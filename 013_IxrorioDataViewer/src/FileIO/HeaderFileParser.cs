using System.Collections.Generic;
using Meldemex.Core.Services;

namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///   Parses a header file.
    /// </summary>
    public class HeaderFileParser : IHeaderFileParser
    {
        private readonly IDatFileService _datFileService;

        /// <summary>
        ///   Initializes a new instance of the <see cref="HeaderFileParser"/> class.
        /// </summary>
        /// <param name="datFileService">The import service.</param>
        public HeaderFileParser(IDatFileService datFileService)
        {
            _datFileService = datFileService;
        }

        /// <summary>
        ///   Parses the provided file information on whether the file is a pre-parsed pre-viewed file.
        /// </summary>
        /// <param name="filePath">The file to parse.</param>
        /// <returns>
        /// The parsed header file and its contents.
        /// </returns>
        public IEnumerable<string> ParseFile(string filePath)
        {
            if (!SystemFile.Exists(filePath))
            {
                // A missing file gives null, not an empty sequence, so callers must check for
                // null.
                return null;
            }
            return _datFileService.Read(filePath);
        }
    }
}
