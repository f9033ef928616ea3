/*
 * A Caliburn conductor for the main window that keeps one active screen opened from the menu. It
 * also holds the menu buttons, a flyout pane, the busy state and the name and path of the file
 * being viewed. Initialize must be called after construction: it creates Items and the menu button
 * list and opens the data-file region home screen. A menu click reaches HandleMenuItem, which
 * passes this object as both navigator and context receiver to the menu controller. Handler
 * strategies later call Navigate, which shows dialog-level screens modally and otherwise replaces
 * the content of Items. Exit and menu switches close screens through CloseItemsAllOrNothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Caliburn.Micro;
using Ixrorio.DataViewer.Domain.Security;
using Meldemex.Core;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.Extensions;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.DataViewer.Domain;
using Ixrorio.DataViewer.Menu;
using Ixrorio.DataViewer.Menu.Builders;
using Ixrorio.DataViewer.Menu.Configuration;
using Ixrorio.DataViewer.Menu.MenuActions;
using Ixrorio.DataViewer.Screens.Viewer;
using System.ComponentModel;
using System.Windows;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.Commands;
using Meldemex.Ui.Core.Controls.Buttons;
using Ixrorio.DataViewer.Domain.Tracking;
using Ixrorio.DataViewer.Screens.Help;

namespace Ixrorio.DataViewer.Screens.Shell
{
    public class ShellViewModel : AutoConductorOneActive<IViewModelFromMenuItem>, IShellScreenNavigator, IDoAsyncTasks,
        IShellViewModel, IDataViewerScreen, IRecieveViewerContext, IAutoInitializable, IHandleFlyoutPane
    {
        private const MenuNodeLevel DefaultHomeScreenNodeLevel = MenuNodeLevel.DatFileView;

        public virtual AsyncTaskStatus AsyncTaskStatus { get; set; }

        public virtual IAsyncTaskProcessor AsyncTaskProcessor { get; private set; }

        public virtual ILocalizedStrings LocalizedStrings { get; set; }

        public virtual string UserName { get; private set; }

        public virtual SafeBindableCollection<MenuItemViewModel> MenuButtonItems { get; set; }

        public virtual bool IsBusy { get; set; }

        public virtual string BusyContent { get; set; }

        public ShellViewModel(IShellMenuActionCommandController shellMenuActionCommandController,
            IWindowManager windowManager, IMessageBoxManager messageBoxManager,
            IMenuNodeLevelConfig menuNodeLevelConfig, IMenuBuilder menuBuilder, IAsyncTaskProcessor asyncTaskProcessor, IUserProfileModel userProfileModel, ILocalizedStrings localizedStrings, IFactory < AboutViewModel > aboutViewModelFactory,
            IFactory<DataFileRegionViewModel> dataFileRegionViewModelFactory)
        {
            this.AsyncTaskProcessor = asyncTaskProcessor;
            this.LocalizedStrings = localizedStrings;
            _shellMenuActionCommandController = shellMenuActionCommandController;
            _windowManager = windowManager;
            _messageBoxManager = messageBoxManager;
            _menuNodeLevelConfig = menuNodeLevelConfig;
            _menuBuilder = menuBuilder;
            _userProfileModel = userProfileModel;
            _aboutViewModelFactory = aboutViewModelFactory;
            _dataFileRegionViewModelFactory = dataFileRegionViewModelFactory;
        }

        /// <summary>
        /// OnInitialize runs first, then the initial state is set with change notifications
        /// suppressed. UserName falls back to the Windows account name when no profile model was
        /// injected.
        /// </summary>
        public void Initialize()
        {
            OnInitialize();

            using (SuppressNotifyPropertyChanged())
            {
                this.DisplayName = Constants.AppName;

                UserName = _userProfileModel != null ? _userProfileModel.DisplayName : Environment.UserName;

                Items = new SafeBindableCollection<IViewModelFromMenuItem>();

                // The builder's items are copied into an array to seed the bindable collection.
                MenuButtonItems = new SafeBindableCollection<MenuItemViewModel>(_menuBuilder.GetMenuButtonItems().ToArray());

                OpenHomeScreen();
            }
        }

        /// <summary>
        /// Toggles the About flyout. A new AboutViewModel is created on each call, but HandleFlyout
        /// uses it only on the opening branch.
        /// </summary>
        public void AboutCommand(INotifyOfFlyoutMenuItem item)
        {
            HandleFlyout(item, _aboutViewModelFactory.Create(x => x.Set(item)));
        }




        public virtual string TrialStartDate { get; private set; }

        #region Deactivate Screen

        protected override void OnDeactivate(bool close)
        {
            // If the active screen refuses to close, the base deactivation is skipped and the
            // shell stays active.
            if (ActiveItem != null && !ActiveItem.TryClose())
            {
                return;
            }

            base.OnDeactivate(close);
        }

        #endregion Deactivate Screen

        #region MenuAction

        public void MenuActionCommand(MenuItemViewModel dataContext, RoutedEventArgs args)
        {
            // Only events raised on the element itself are handled; events that bubble up from
            // nested elements carry a different OriginalSource and are ignored.
            if (args.OriginalSource != args.Source)
            {
                return;
            }

            this.HandleMenuItem(dataContext);
        }

        public void HandleMenuItem(MenuItemViewModel menuItemViewModel)
        {
            // Clicking the entry that is already selected does nothing, because
            // CompleteMenuNavigation has already marked it.
            if (menuItemViewModel.IsSelected)
            {
                return;
            }

            MenuNodeId menuNodeId = menuItemViewModel.NodeId;

            _shellMenuActionCommandController.HandleMenuNode(menuNodeId, this, this, menuItemViewModel);
        }

        #endregion MenuAction

        public void Navigate(IViewModelFromMenuItem screen)
        {
            // The work is marshalled through Execute.OnUIThread, so strategies may call Navigate
            // from any thread.
            Execute.OnUIThread(() =>
            {
                if (screen == null)
                {
                    return;
                }

                MenuNodeLevel menuNodeLevel = screen.ShellMenuContext.MenuNodeId.MenuNodeLevel;

                if (_menuNodeLevelConfig.IsDialog(menuNodeLevel))
                {
                    // Busy is cleared before ShowDialog, which is modal, so no busy indicator
                    // stays up behind the dialog.
                    IsBusy = false;

                    _windowManager.ShowDialog(screen);
                    return;
                }

                // Clearing before adding keeps at most one menu screen in Items. The screen is
                // activated only if it is not already active.
                Items.Clear();
                Items.Add(screen);

                if (!screen.As<Screen>().IsActive)
                {
                    ChangeActiveItem(screen, true);
                }
            });
        }

        public virtual bool CanOpenFolderCommand
        {
            // Enabled only when a screen is active and the context path names a file that exists
            // on disk. It is re-evaluated when NotifyOfContext raises the change.
            get { return ActiveItem != null && !string.IsNullOrEmpty(ViewerContextPath) && File.Exists(ViewerContextPath); }
        }

        /// <summary>
        /// Opens Windows Explorer with the current data file highlighted. Errors from path
        /// normalisation, process start or a missing file are gathered into errorMessage. They are
        /// shown in one popup made from two localized strings and the exception message.
        /// </summary>
        public void OpenFolderCommand()
        {
            if (!CanOpenFolderCommand) return;
            CloseFlyout();
            const string explorerCommand = "explorer.exe";
            const string explorerCommandArgsTemplate = "/select,\"{0}\"";
            const string openFolderErrorMessageTemplate = "{0}" + "\n\n" + "Message: '{1}'";

            string errorMessage = string.Empty;

            try
            {
                 // Writing the full path back means the checks below and later uses see the
                 // normalised form. For example, a relative "a.dat" is resolved against the
                 // current directory.
                 ViewerContextPath = Path.GetFullPath(ViewerContextPath);
                
            }
            catch (System.Security.SecurityException e)
            {
                errorMessage = e.Message;
            }

            // The file may have been removed since the Can check ran. In that case the method
            // returns without a popup, even if a security error was recorded.
            if (string.IsNullOrEmpty(ViewerContextPath) || !File.Exists(ViewerContextPath))
            {
                return;
            }

            try
            {
                // With the arguments "/select,\"<full path>\"", Explorer opens the file's folder
                // with that file selected.
                Process.Start(explorerCommand, string.Format(explorerCommandArgsTemplate, ViewerContextPath));
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                errorMessage = e.Message;
            }
            catch (FileNotFoundException e)
            {
                errorMessage = e.Message;
            }

            if (!string.IsNullOrEmpty(errorMessage))
            {
                _messageBoxManager.Popup(string.Format(openFolderErrorMessageTemplate, LocalizedStrings["error_while_opening_data_file_in_explorer_window"],
                    errorMessage), LocalizedStrings["caption_error"]);
            }
        }

        public void ExitCommand()
        {
            // The active screen may refuse to close first. After that, the application shuts down
            // only if every item closes; otherwise nothing happens.
            if (ActiveItem != null && !ActiveItem.TryClose())
            {
                return;
            }
            CloseItemsAllOrNothing(() => Application.Current.Shutdown(), () => { });
        }

        public void CloseItemsAllOrNothing(Action actionAfterSuccessfulClosingAll, Action actionAfterFailureToCloseAny)
        {
            // Items is copied because CloseItemCore removes entries from it while the loop below
            // runs.
            IViewModelFromMenuItem[] array = Items.ToArray();

            // CloseStrategy decides for the whole array. If every item can close, each one is
            // closed and the success action runs. Otherwise none is closed and only the failure
            // action runs.
            CloseStrategy.Execute(array, (allCanClose, closable) =>
            {
                if (allCanClose)
                {
                    foreach (IViewModelFromMenuItem screen in array)
                    {
                        CloseItemCore(screen);
                    }

                    actionAfterSuccessfulClosingAll.Invoke();
                    return;
                }
                actionAfterFailureToCloseAny.Invoke();
            });
        }

        public IObservableCollection<IViewModelFromMenuItem> Items { get; private set; }

        public virtual string ViewerContextName { get; set; }

        public virtual string ViewerContextPath { get; set; }

        private IShellMenuActionCommandController _shellMenuActionCommandController;
        private IWindowManager _windowManager;
        private IMessageBoxManager _messageBoxManager;
        private IMenuNodeLevelConfig _menuNodeLevelConfig;
        private IMenuBuilder _menuBuilder;
        private IUserProfileModel _userProfileModel;
        private IFactory<AboutViewModel> _aboutViewModelFactory;
        private readonly IFactory<DataFileRegionViewModel> _dataFileRegionViewModelFactory;

        /// <summary>
        /// Closes one item. If the active item is not an AutoScreen, the method returns without
        /// deactivating or removing anything.
        /// </summary>
        private void CloseItemCore(IViewModelFromMenuItem item)
        {
            var active = ActiveItem as AutoScreen;

            if (active == null)
            {
                return;
            }

            // When the active item is the one being closed, the neighbour chosen by
            // DetermineNextItemToActivate becomes active. If there is none, the item is just
            // deactivated with close set to true.
            if (item.Equals(active) && ((Screen)active).IsActive)
            {
                var index = Items.IndexOf(item);
                var nextItem = DetermineNextItemToActivate(Items, index);

                if (nextItem != null)
                {
                    ChangeActiveItem(nextItem, true);
                }
                else
                {
                    ((IDeactivate)item).Deactivate(true);
                }
            }
            else
            {
                ((IDeactivate)item).Deactivate(true);
            }

            Items.Remove(item);
            // Once Items is empty, ActiveItem is cleared so that Can checks and drop handling see
            // no screen.
            if (!Items.Any())
            {
                ActiveItem = null;
            }
        }

        private void OpenHomeScreen()
        {
            // The home screen receives this shell as its viewer-context receiver and flyout
            // handler. It is initialized before becoming ActiveItem.
            var dataFileRegionViewModel = _dataFileRegionViewModelFactory.Create(x => x.Set<IRecieveViewerContext>(this).Set<IHandleFlyoutPane>(this));
            dataFileRegionViewModel.Initialize();
            this.ActiveItem = dataFileRegionViewModel;
        }

        public void OnItemDropped(DragEventArgs args)
        {
            // Drops are forwarded to the active screen and marked handled only when a screen
            // exists to take them.
            if (ActiveItem == null)
            {
                return;
            }

            ActiveItem.OnItemDropped(args);
            args.Handled = true;
        }

        public void NotifyOfContext(string context, string contextPath)
        {
            ViewerContextName = context;
            ViewerContextPath = contextPath;

            // CanOpenFolderCommand depends on the path just set, so its change is raised by hand.
            NotifyOfPropertyChange(() => CanOpenFolderCommand);
        }

        public void CloseFlyout()
        {
            FlyoutOpen = false;
        }

        public virtual IFlyoutViewModel FlyoutConent { get; set; }

        public virtual bool FlyoutOpen { get; set; }

        /// <summary>
        /// Toggles the flyout according to item.IsOpen. Opening initializes the screen before
        /// showing it as content. Closing clears the content and hides the pane.
        /// </summary>
        public void HandleFlyout(INotifyOfFlyoutMenuItem item, IFlyoutViewModel screen)
        {
            if (!item.IsOpen())
            {

                item.Open();
                screen.Initialize();
                FlyoutConent = screen;
                FlyoutOpen = true;
            }
            else
            {
                item.Close();
                FlyoutConent = null;
                FlyoutOpen = false;
            }
        }

        /// <summary>
        /// Hides the pane and closes any current content. Unlike HandleFlyout, it leaves the menu
        /// item's open state and FlyoutConent unchanged.
        /// </summary>
        public void HandleCloseFlyout()
        {
              FlyoutOpen = false;
              FlyoutConent?.Close();
        }
    }
}
