/*
 * Acts as the fallback strategy for creating input descriptors: CanHandle accepts every key.
 * Create looks up the column descriptor, then has the factory configure a new IInputDescriptor
 * with the column's .NET type and a precision that carries the data type size and no decimal
 * count.
 */
namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    using Meldemex.Core.Container;
    using Meldemex.Core.Helpers;
    using Metadata;
    using Screens.Viewer;

    public class DefaultInputDescriptorCreationStrategy : IInputDescriptorCreationStrategy, IDefaultStrategy
    {
        private readonly IFactory<IInputDescriptor> _inputDescriptor;

        private readonly IColumnDescriptorProviderModel _columnDescriptorProviderModel;

        public DefaultInputDescriptorCreationStrategy(IFactory<IInputDescriptor> inputDescriptor, IColumnDescriptorProviderModel columnDescriptorProviderModel)
        {
            _inputDescriptor = inputDescriptor;
            _columnDescriptorProviderModel = columnDescriptorProviderModel;
        }

        public bool CanHandle(ColumnDescriptorLookupKey key)
        {
            return true;
        }

        public IInputDescriptor Create(ColumnDescriptorLookupKey key)
        {
            var columnDescriptor = _columnDescriptorProviderModel.GetColumnDescriptor(key);
            var columnType = columnDescriptor.DotNetType();
            // Decimals stays null, which DecimalMask treats as zero, so a decimal column of size 5
            // gets the mask "####0".
            var precision = new DecimalPrecision(columnDescriptor.DataTypeSize, null);
            return _inputDescriptor.Create(x => { x.Set(columnType).Set(precision); });
        }
    }
}
