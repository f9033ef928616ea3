/*
 * Contract for the shell screen, with an initialize step and an exit command.
 */
namespace Ixrorio.DataViewer.Screens.Shell
{
    public interface IShellViewModel : IDataViewerScreen
    {
        void ExitCommand();
        void Initialize();
    }
}
