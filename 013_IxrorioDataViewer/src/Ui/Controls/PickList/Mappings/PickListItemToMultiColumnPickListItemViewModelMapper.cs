using System;
using Meldemex.Core.Container;
using Meldemex.Core.Mapper;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    /// <summary>
    /// Builds multi-column items. ValuesWhenSelecting is not copied and stays null; the reverse
    /// mapper turns that into an empty array.
    /// </summary>
    public class PickListItemToMultiColumnPickListItemViewModelMapper : IPropertyMapper<PickListItem, MultiColumnPickListItemViewModel>, IPickListItemToMultiColumnPickListItemViewModelMapper
    {
        private readonly IFactory<MultiColumnPickListItemViewModel> _viewModel;

        public PickListItemToMultiColumnPickListItemViewModelMapper(IFactory<MultiColumnPickListItemViewModel> viewModel)
        {
            _viewModel = viewModel;
        }

        public MultiColumnPickListItemViewModel Map(PickListItem source)
        {
            // Rejects null with ArgumentNullException before the factory is called.
            if (source == null)
                throw new ArgumentNullException("source");

            var destination = _viewModel.Create();

            destination.Key = source.Key;
            destination.Display = source.Display;

            return destination;
        }
    }
}
