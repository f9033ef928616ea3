/*
 * Builds a MultiPickListItemViewModel from a core PickListItem. It takes a fresh instance from the
 * injected factory and copies Display, IsDeprecated and Key onto it. Unlike the reverse mapper,
 * this direction carries the deprecation flag across.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Mapper;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public class PickListItemToMultiPickListItemViewModelMapper : IPickListItemToMultiPickListItemViewModelMapper, IPropertyMapper<PickListItem, MultiPickListItemViewModel>
    {
        private readonly IFactory<MultiPickListItemViewModel> _viewModel;

        public PickListItemToMultiPickListItemViewModelMapper(IFactory<MultiPickListItemViewModel> viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// There is no null check; a null source still gets a factory instance created, then throws
        /// NullReferenceException on reading Display.
        /// </summary>
        public MultiPickListItemViewModel Map(PickListItem source)
        {
            var destination = _viewModel.Create();

            destination.Display = source.Display;
            destination.IsDeprecated = source.IsDeprecated;
            destination.Key = source.Key;

            return destination;
        }
    }
}
