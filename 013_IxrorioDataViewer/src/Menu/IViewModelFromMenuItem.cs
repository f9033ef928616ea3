/*
 * A screen opened from a menu item; it carries the menu context that opened it. It exposes
 * CanClose and TryClose so that callers can check or attempt closing, and Initialize for setup.
 */
using Meldemex.Core.Container;
using Ixrorio.DataViewer.Screens;
using Caliburn.Micro;
using Ixrorio.DataViewer.License;

namespace Ixrorio.DataViewer.Menu
{
    public interface IViewModelFromMenuItem : IDataViewerScreen
    {
        IShellMenuContext ShellMenuContext { get; }
        bool CanClose { get; }
        /// <summary>
        /// TryClose returns a bool, so a caller can tell whether the close actually happened.
        /// </summary>
        bool TryClose();
        void Initialize();
    }
}
