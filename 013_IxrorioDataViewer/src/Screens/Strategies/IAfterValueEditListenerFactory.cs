/*
 * Factory that builds an edit listener from a column descriptor provider.
 */
using Ixrorio.DataViewer.Metadata;
using Ixrorio.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public interface IAfterValueEditListenerFactory
    {
        IMatrixOnAfterValueEditListener GetEditListener(IColumnDescriptorProviderModel cdpm);
    }
}
