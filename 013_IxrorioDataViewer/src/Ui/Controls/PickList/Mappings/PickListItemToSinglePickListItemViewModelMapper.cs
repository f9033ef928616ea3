/*
 * Builds a SinglePickListItemViewModel from a core PickListItem. It takes a fresh instance from
 * the injected factory and copies only Key and Display. Deprecation and style values stay as the
 * factory produced them.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Mapper;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public class PickListItemToSinglePickListItemViewModelMapper : IPropertyMapper<PickListItem, SinglePickListItemViewModel>, IPickListItemToSinglePickListItemViewModelMapper
    {
        private readonly IFactory<SinglePickListItemViewModel> _viewModel;

        public PickListItemToSinglePickListItemViewModelMapper(IFactory<SinglePickListItemViewModel> viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// Without a null check, a null source throws NullReferenceException after the factory has
        /// already created an instance.
        /// </summary>
        public SinglePickListItemViewModel Map(PickListItem source)
        {
            var destination = _viewModel.Create();

            destination.Key = source.Key;
            destination.Display = source.Display;

            return destination;
        }
    }
}
