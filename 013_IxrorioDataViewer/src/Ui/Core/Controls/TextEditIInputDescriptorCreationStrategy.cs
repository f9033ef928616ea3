/*
 * Selects the text-edit input descriptor for string columns whose data type size equals
 * TextEditInputDescriptor.DefaultMultiLineFieldDataLength (250), the length that descriptor shows
 * as a three-row box. Create matches the default strategy but builds through the
 * ITextEditInputDescriptor factory, passing the column's .NET type and its size with a null
 * decimal count.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Helpers;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public class TextEditIInputDescriptorCreationStrategy : IInputDescriptorCreationStrategy
    {
        private readonly IFactory<ITextEditInputDescriptor> _textEditInputDescriptor;

        private readonly IColumnDescriptorProviderModel _columnDescriptorProviderModel;

        public TextEditIInputDescriptorCreationStrategy(IColumnDescriptorProviderModel columnDescriptorProviderModel, IFactory<ITextEditInputDescriptor> textEditInputDescriptorFactory)
        {
            _columnDescriptorProviderModel = columnDescriptorProviderModel;
            _textEditInputDescriptor = textEditInputDescriptorFactory;
        }

        public bool CanHandle(ColumnDescriptorLookupKey key)
        {
            var columnDescriptor = _columnDescriptorProviderModel.GetColumnDescriptor(key);
            // Both conditions must hold, so a string column of size 200, or a non-string column of
            // size 250, is not handled here.
            return columnDescriptor.DotNetType() == typeof(string) && columnDescriptor.DataTypeSize == TextEditInputDescriptor.DefaultMultiLineFieldDataLength;
        }

        public IInputDescriptor Create(ColumnDescriptorLookupKey key)
        {
            // The column descriptor is looked up again rather than reused from CanHandle.
            var columnDescriptor = _columnDescriptorProviderModel.GetColumnDescriptor(key);
            var columnType = columnDescriptor.DotNetType();
            var precision = new DecimalPrecision(columnDescriptor.DataTypeSize, null);
            return _textEditInputDescriptor.Create(x => { x.Set(columnType).Set(precision); });
        }
    }
}
