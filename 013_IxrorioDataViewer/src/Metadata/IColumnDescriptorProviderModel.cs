/*
 * Supplies column descriptors for all columns, for one facility code, or for a single lookup key.
 * ClearCache lets callers drop any cached descriptors.
 */
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Metadata
{
    public interface IColumnDescriptorProviderModel
    {
        IColumnDescriptorModel[] GetColumnDescriptors();
        IColumnDescriptorModel[] GetColumnDescriptors(string facilityCode);
        IColumnDescriptorModel GetColumnDescriptor(ColumnDescriptorLookupKey key);
        void ClearCache();
    }
}
