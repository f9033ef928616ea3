/*
 * Creates header file view models through a container factory. It passes the header content and
 * the flyout menu item into the factory's configuration, so the created view model receives both
 * as inputs instead of having them set afterwards.
 */
using Ixrorio.Contracts.DataViewer;
using Meldemex.Ui.Core.Controls.Buttons;


namespace Ixrorio.DataViewer.Screens.Viewer
{
	public class HeaderFileViewModelProvider : IHeaderFileViewModelProvider
	{
		private readonly Meldemex.Core.Container.IFactory<HeaderFileViewModel> _factory;

		public HeaderFileViewModelProvider(Meldemex.Core.Container.IFactory<HeaderFileViewModel> factory)
		{
			_factory = factory;
		}

		public HeaderFileViewModel GetHeaderFileViewModel(HeaderFileContent headerFileContent, INotifyOfFlyoutMenuItem item)
		{
			HeaderFileViewModel viewModel = _factory.Create(delegate (Meldemex.Core.Container.IConfigExpression x)
			{
				x.Set(headerFileContent).Set(item);
			});

			return viewModel;
		}
	}
}
