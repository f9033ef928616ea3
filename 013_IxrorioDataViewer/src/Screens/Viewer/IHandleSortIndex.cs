/*
 * Callback contract that receives a selected sort index.
 */
namespace Ixrorio.DataViewer.Screens.Viewer
{
    public interface IHandleSortIndex
    {
        void NotifyOfSortIndex(int index);
    }
}
