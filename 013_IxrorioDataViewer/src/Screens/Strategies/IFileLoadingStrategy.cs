/*
 * Strategy contract that claims files by name and loads them as DataViewerFile.
 */
using Ixrorio.Contracts.DataViewer;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public interface IFileLoadingStrategy
    {
        bool CanHandle(string fileName);
        DataViewerFile Load(string filePath);
    }
}
