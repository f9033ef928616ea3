/*
 * Builds the listener that runs after a value in a column is edited. It first creates a dynamic
 * pick list parent key provider set up with the column's descriptor model. It then creates the
 * listener set up with both that model and the new provider, so each call yields a fresh pair.
 */
using Meldemex.Core.Container;
using Ixrorio.Core.Matrix;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.MatrixProperties.Expressions.Strategies.PickList;

namespace Ixrorio.DataViewer.Screens.Strategies
{
    public class AfterValueEditListenerFactory : IAfterValueEditListenerFactory
    {
        private readonly IFactory<IDynamicPickListParentKeyProvider> _parentKeyProviderFactory;
        private readonly IFactory<IMatrixOnAfterValueEditListener> _listenerFactory;

        public AfterValueEditListenerFactory(
            IFactory<IDynamicPickListParentKeyProvider> parentKeyProviderFactory,
            IFactory<IMatrixOnAfterValueEditListener> listenerFactory)
        {
            _parentKeyProviderFactory = parentKeyProviderFactory;
            _listenerFactory = listenerFactory;
        }

        public IMatrixOnAfterValueEditListener GetEditListener(IColumnDescriptorProviderModel cdpm)
        {
            // The provider is created first because the listener's setup needs the finished
            // instance.
            var pickListParentKeyProvider = _parentKeyProviderFactory.Create(x =>
            {
                x.Set(cdpm);
            });

            return _listenerFactory.Create(x =>
            {
                x.Set(cdpm);
                x.Set(pickListParentKeyProvider);
            });
        }
    }
}
