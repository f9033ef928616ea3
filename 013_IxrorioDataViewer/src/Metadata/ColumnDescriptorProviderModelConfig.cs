/*
 * Passes column descriptors through to the provider model it wraps; the constructor casts that
 * model to ColumnDescriptorProviderModel, so any other implementation throws InvalidCastException.
 */
namespace Ixrorio.DataViewer.Metadata
{
    public class ColumnDescriptorProviderModelConfig :IColumnDescriptorProviderModelConfig
    {
        private readonly ColumnDescriptorProviderModel _cdpm;

        public ColumnDescriptorProviderModelConfig(IColumnDescriptorProviderModel cdpm)
        {
            _cdpm = (ColumnDescriptorProviderModel)cdpm;
        }

        public void SetColumnDescriptors(IColumnDescriptorModel[] columnDescriptors)
        {
            _cdpm.SetColumnDescriptors(columnDescriptors);
        }
    }
}
