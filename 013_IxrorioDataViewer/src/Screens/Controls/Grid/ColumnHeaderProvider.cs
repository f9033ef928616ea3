/*
 * Looks up the header caption for a grid column by building a descriptor lookup key from the
 * column and facility code. If no descriptor exists for that facility, it retries without a
 * facility so a shared descriptor can supply the caption.
 */
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    public class ColumnHeaderProvider : IColumnHeaderProvider
    {
        private readonly IColumnDescriptorProviderModel _columnDescriptorProviderModel;

        public ColumnHeaderProvider(IColumnDescriptorProviderModel columnDescriptorProviderModel)
        {
            _columnDescriptorProviderModel = columnDescriptorProviderModel;
        }

        public string GetColumnHeaderCaption(MetaPropertyKey column, string facilityCode)
        {
            ColumnDescriptorLookupKey lookupKey = column.GetColumnDescriptorLookupKey(facilityCode);
            IColumnDescriptorModel descriptor = _columnDescriptorProviderModel.GetColumnDescriptor(lookupKey);

            //FallBack
            if (descriptor == null)
            {
                // Clearing the facility code on the same key retries the lookup for a descriptor
                // not tied to any facility.
                lookupKey.FacilityCode = null;
                descriptor = _columnDescriptorProviderModel.GetColumnDescriptor(lookupKey);
            }

            // If neither lookup finds a descriptor, the facility code itself is returned as the
            // caption, and it is null when null was passed in.
            return descriptor == null ? facilityCode : descriptor.Caption;
        }
    }
}
