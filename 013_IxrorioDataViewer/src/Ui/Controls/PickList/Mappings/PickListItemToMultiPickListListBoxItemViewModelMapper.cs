/*
 * Builds a MultiPickListListBoxItemViewModel from a core PickListItem. It takes a fresh instance
 * from the injected factory and copies only Key and Display. IsDeprecated, ReadStyle and EditStyle
 * keep whatever the factory-created instance holds.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Mapper;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public class PickListItemToMultiPickListListBoxItemViewModelMapper : IPropertyMapper<PickListItem, MultiPickListListBoxItemViewModel>, IPickListItemToMultiPickListListBoxItemViewModelMapper
    {
        private readonly IFactory<MultiPickListListBoxItemViewModel> _viewModel;

        public PickListItemToMultiPickListListBoxItemViewModelMapper(IFactory<MultiPickListListBoxItemViewModel> viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// A null source is not checked for; the factory call runs first, and the Key read then
        /// throws NullReferenceException.
        /// </summary>
        public MultiPickListListBoxItemViewModel Map(PickListItem source)
        {
            var destination = _viewModel.Create();

            destination.Key = source.Key;
            destination.Display = source.Display;

            return destination;
        }
    }
}
