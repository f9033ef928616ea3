/*
 * Maps a multi pick-list list-box item view model back to a core PickListItem.
 */
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public interface IMultiPickListListBoxItemViewModelToPickListItemMapper
    {
        PickListItem Map(MultiPickListListBoxItemViewModel source);
    }
}
