namespace Ixrorio.DataViewer.Screens.Composition.Strategies
{
    /// <summary>
    /// Names the display strategy of a column creator (the type argument of IDataViewerMatrixColumnCreator).
    /// </summary>
    public interface IDataViewerMatrixDisplayStrategy
    {
    }
}
