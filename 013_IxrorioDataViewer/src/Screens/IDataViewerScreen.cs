/*
 * Contract for a screen that receives WPF drag-and-drop events.
 */
using System.Windows;

namespace Ixrorio.DataViewer.Screens
{
    public interface IDataViewerScreen
    {
        void OnItemDropped(DragEventArgs args);
    }
}
