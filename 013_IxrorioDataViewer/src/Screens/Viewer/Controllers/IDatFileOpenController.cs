/*
 * Contract that opens a data file and returns its content.
 */
namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    public interface IDatFileOpenController
    {
        DatFileContent Open();
        DatFileContent GetDatFileContent(string fileName);
    }
}
