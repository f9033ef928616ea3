/*
 * Contract that loads a header file for a data file and derives its path and name.
 */
using Ixrorio.Contracts.DataViewer;

namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    public interface IHeaderFileLoader
    {
        HeaderFileContent Load(string datFilePath);
        string GetHeaderFilePath(string dataFilePath);
        string GetHeaderFileName(string dataFilePath);
    }
}
