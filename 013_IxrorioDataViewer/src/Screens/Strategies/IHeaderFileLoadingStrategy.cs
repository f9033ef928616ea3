/*
 * Strategy contract for header files, selected by extension through CanHandle. Load returns a
 * string dictionary, while TryLoad reports success and returns a HeaderFileContent.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.DataViewer;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public interface IHeaderFileLoadingStrategy
    {
        bool CanHandle(string fileExtension);
        Dictionary<string, string> Load(string filePath);
        bool TryLoad(string filePath, out HeaderFileContent headerFileContent);
    }
}
