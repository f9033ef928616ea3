using Ixrorio.DataViewer.Screens.Composition.Containers;
using Ixrorio.Core.Primitives;
using DevExpress.Xpf.Grid;

namespace Ixrorio.DataViewer.Screens.Composition.Strategies
{
    /// <summary>
    /// Creates one grid column. The factory passes its arguments through unchanged.
    /// </summary>
    public interface IDataViewerMatrixColumnCreator
    {
        GridColumn Create(MatrixProperty column, bool disableHeaderWrapping);
    }

    /// <summary>
    /// A column creator for one display strategy; it is registered as IDataViewerMatrixColumnCreator.
    /// </summary>
    public interface IDataViewerMatrixColumnCreator<TStrategy> : IDataViewerMatrixColumnCreator
    {
    }
}
