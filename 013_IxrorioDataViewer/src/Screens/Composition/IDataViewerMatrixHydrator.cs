using Ixrorio.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Composition
{
    /// <summary>
    /// Fills the readings matrix of the grid.
    /// </summary>
    public interface IDataViewerMatrixHydrator : IMatrixHydrator
    {
    }
}
