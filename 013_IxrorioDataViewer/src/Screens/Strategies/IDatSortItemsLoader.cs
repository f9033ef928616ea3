/*
 * Contract that loads the sort items of a data file as strings.
 */
namespace Ixrorio.DataViewer.Screens.Strategies
{
    public interface IDatSortItemsLoader
    {
        string[] Load(string filePath);
    }
}
