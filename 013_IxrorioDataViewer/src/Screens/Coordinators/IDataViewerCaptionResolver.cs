using Ixrorio.DataViewer.Screens.Composition.Containers;

namespace Ixrorio.DataViewer.Screens.Coordinators
{
    /// <summary>
    /// Resolves the caption of a reading column from the column descriptors it is created with.
    /// </summary>
    public interface IDataViewerCaptionResolver : IDynaColumnCaptionResolver
    {
    }
}
