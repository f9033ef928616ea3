using Ixrorio.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Composition
{
    /// <summary>
    /// Fills the matrix of previous readings (history view).
    /// </summary>
    public interface IDataViewerHistoryMatrixHydrator : IMatrixHydrator
    {
    }
}
