/*
 * Maps a core PickListItem into the single pick-list item view model.
 */
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public interface IPickListItemToSinglePickListItemViewModelMapper
    {
        SinglePickListItemViewModel Map(PickListItem source);
    }
}
