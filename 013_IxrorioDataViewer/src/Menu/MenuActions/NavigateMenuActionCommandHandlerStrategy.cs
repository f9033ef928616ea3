/*
 * Handles menu nodes for which some view-model factory can create a screen, then shows that screen
 * in the shell. The view model is created inside a task run by the navigator's async task
 * processor under the label "Loading". Navigation then runs as the follow-up action.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Helpers;
using Meldemex.Ui.Core.AsyncTasks;
using Ixrorio.DataViewer.Screens.Shell;

namespace Ixrorio.DataViewer.Menu.MenuActions
{
    public class NavigateMenuActionCommandHandlerStrategy : IMenuActionCommandHandlerStrategy
    {
        readonly IStrategyChooser<IViewModelFromMenuItemFactory> _screenViewModelFactoryStrategyChooser;
        readonly IShellScreenNavigator _shellScreenNavigator;

		public NavigateMenuActionCommandHandlerStrategy(IStrategyChooser<IViewModelFromMenuItemFactory> screenViewModelFactoryStrategyChooser, IShellScreenNavigator shellScreenNavigator)
		{
            _screenViewModelFactoryStrategyChooser = screenViewModelFactoryStrategyChooser;
			_shellScreenNavigator = shellScreenNavigator;
		}

        public bool CanHandle(MenuNodeId menuNodeId)
        {
            return _screenViewModelFactoryStrategyChooser.HasChoice(x => x.CanCreate(menuNodeId));
        }

        public void Handle(MenuNodeId menuNodeId, IContainer createScope)
        {
            // The factory is chosen before the task starts, so only the creation step runs inside
            // the task.
            var screenViewModelFactory = _screenViewModelFactoryStrategyChooser.Choose(x => x.CanCreate(menuNodeId));
            // This variable is shared by the task and the follow-up action. If creation never
            // assigns it, it stays null and navigation is skipped.
            IViewModelFromMenuItem viewModel = null;

			Action navigateAction = () =>
            {
				if (viewModel != null)
				{
					_shellScreenNavigator.Navigate(viewModel);
				}
            };

            _shellScreenNavigator.AsyncTaskProcessor.DoAsyncSequential(_shellScreenNavigator, t =>
                 t.Task(null, () =>
                 {
                     viewModel = screenViewModelFactory.Create(menuNodeId, createScope);
                 }), navigateAction, "Loading");
        }
    }
}
