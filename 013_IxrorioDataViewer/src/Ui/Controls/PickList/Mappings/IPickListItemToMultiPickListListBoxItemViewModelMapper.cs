/*
 * Maps a core PickListItem into a list-box item view model;
 * IMultiPickListListBoxItemViewModelToPickListItemMapper maps back.
 */
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public interface IPickListItemToMultiPickListListBoxItemViewModelMapper
    {
        MultiPickListListBoxItemViewModel Map(PickListItem source);
    }
}
