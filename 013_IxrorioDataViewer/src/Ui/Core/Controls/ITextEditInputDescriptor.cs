/*
 * Adds multi-line text layout to an input descriptor; SingleRowLineItemHeight is its only settable
 * member.
 */
namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public interface ITextEditInputDescriptor : IInputDescriptor
    {
        bool IsMultiLineFieldDataLength { get; }
        bool CanContentScroll { get; }
        int RowLineItemsCount { get; }
        double DesiredItemHeight { get; }
        int SingleRowLineItemHeight { get; set; }
    }
}
