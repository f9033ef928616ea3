/*
 * Contract that resolves a header caption from a column lookup key.
 */
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Composition.Containers
{
    public interface IDynaColumnCaptionResolver
    {
        string GetHeaderCaption(ColumnDescriptorLookupKey key);
    }
}
