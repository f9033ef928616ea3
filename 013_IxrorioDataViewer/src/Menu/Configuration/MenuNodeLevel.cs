/*
 * Menu levels encoded as numbers; each child shares its parent's thousands value, e.g. Help 6000
 * and Help_About 6100.
 */
namespace Ixrorio.DataViewer.Menu.Configuration
{
    public enum MenuNodeLevel
    {
        File = 1000,
        File_Exit = 1300,
        Help = 6000,
        Help_About = 6100,
        DatFileView = 10000,
        SelectDatFileView = 20000
    }
}
