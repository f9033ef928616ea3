/*
 * Contract that reads a header file at a path into a sequence of strings.
 */
using System.Collections.Generic;

namespace Ixrorio.DataViewer.FileIO
{
    public interface IHeaderFileParser
    {
        IEnumerable<string> ParseFile(string filePath);
    }
}
