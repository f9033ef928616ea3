/*
 * Contract that assigns the descriptor array a provider serves.
 */
namespace Ixrorio.DataViewer.Metadata
{
    public interface IColumnDescriptorProviderModelConfig
    {
        void SetColumnDescriptors(IColumnDescriptorModel[] columnDescriptors);
    }
}
