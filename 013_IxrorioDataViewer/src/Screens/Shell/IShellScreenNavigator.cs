/*
 * Navigation surface of the shell: it opens screens from menu items, holds the open screens,
 * exposes an async task processor, and names the viewer context.
 */
using System;
using System.Windows.Controls;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.DataViewer.Menu;
using Caliburn.Micro;

namespace Ixrorio.DataViewer.Screens.Shell
{
    public interface IShellScreenNavigator : IDoAsyncTasks
    {
        void Navigate(IViewModelFromMenuItem screen);
        IAsyncTaskProcessor AsyncTaskProcessor { get; }
        void ExitCommand();
        /// <summary>
        /// The close attempt covers all open items together; the first callback runs when every
        /// item closes, and the second runs when any item fails to close.
        /// </summary>
        void CloseItemsAllOrNothing(Action actionAfterSuccessfulClosingAll, Action actionAfterFailureToCloseAny);
        IObservableCollection<IViewModelFromMenuItem> Items { get; }
        string ViewerContextName { get; set; }
    }
}
