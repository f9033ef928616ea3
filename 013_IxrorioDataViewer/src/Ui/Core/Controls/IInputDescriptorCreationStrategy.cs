/*
 * Strategy pair: CanHandle checks a column lookup key, and Create builds that key's input
 * descriptor.
 */
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public interface IInputDescriptorCreationStrategy
    {
        bool CanHandle(ColumnDescriptorLookupKey key);
        IInputDescriptor Create(ColumnDescriptorLookupKey key);
    }
}
