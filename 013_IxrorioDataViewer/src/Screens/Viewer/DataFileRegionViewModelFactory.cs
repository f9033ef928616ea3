/*
 * Builds the view model for menu nodes at the data-file view level. CanCreate accepts only that
 * level, and Create resolves the model from the given container scope.
 */
namespace Ixrorio.DataViewer.Screens.Viewer
{
    using Meldemex.Core.Container;
    using Ixrorio.DataViewer.Menu;
    using Ixrorio.DataViewer.Menu.Configuration;

    public class DataFileRegionViewModelFactory : IViewModelFromMenuItemFactory
    {
        public bool CanCreate(MenuNodeId menuNodeId)
        {
            return menuNodeId.MenuNodeLevel == MenuNodeLevel.DatFileView;
        }

        public IViewModelFromMenuItem Create(MenuNodeId menuNodeId, IContainer createScope)
        {
            DataFileRegionViewModel dataFileRegionViewModel = createScope.Get<DataFileRegionViewModel>();
            // Initialize runs before the model is returned, so callers get a view model that is
            // ready to use.
            dataFileRegionViewModel.Initialize();
            return dataFileRegionViewModel;
        }
    }
}
