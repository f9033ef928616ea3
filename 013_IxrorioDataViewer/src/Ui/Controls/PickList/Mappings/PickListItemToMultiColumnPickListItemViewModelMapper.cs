/*
 * Builds a MultiColumnPickListItemViewModel from a core PickListItem. The instance comes from an
 * injected factory, then Key, Display and ValuesWhenSelecting are copied onto it.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Mapper;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Domain.Tracking;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    /// <summary>
    /// Builds multi-column items. ValuesWhenSelecting is copied from the source; the reverse
    /// mapper turns a null value into an empty array.
    /// </summary>
    public class PickListItemToMultiColumnPickListItemViewModelMapper : IPropertyMapper<PickListItem, MultiColumnPickListItemViewModel>, IPickListItemToMultiColumnPickListItemViewModelMapper
    {
        /// <summary>
        /// Factory that supplies the destination on every Map call; this mapper never constructs
        /// the view model itself.
        /// </summary>
        private readonly IFactory<MultiColumnPickListItemViewModel> _viewModel;

        public PickListItemToMultiColumnPickListItemViewModelMapper(IFactory<MultiColumnPickListItemViewModel> viewModel)
        {
            _viewModel = viewModel;
        }

        public MultiColumnPickListItemViewModel Map(PickListItem source)
        {
            // A null source throws before the factory is touched, so no instance is created for
            // it.
            if (source == null)
                throw new ArgumentNullException("source");

            // IsDeprecated is not copied below, so it keeps whatever the factory-created instance
            // holds.
            var destination = _viewModel.Create();

            destination.Key = source.Key;
            destination.Display = source.Display;
            // A non-null list is wrapped in a new SafeBindableCollection, so the view model does
            // not hold the PickListItem's list object directly.
            destination.ValuesWhenSelecting = source.ValuesWhenSelecting != null ? new SafeBindableCollection<string>(source.ValuesWhenSelecting, false) : null;

            return destination;
        }
    }
}
