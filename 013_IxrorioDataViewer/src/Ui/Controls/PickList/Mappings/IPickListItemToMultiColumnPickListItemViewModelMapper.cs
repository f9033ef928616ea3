/*
 * Maps a core PickListItem into the view model used by multi-column pick lists.
 */
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    public interface IPickListItemToMultiColumnPickListItemViewModelMapper
    {
        MultiColumnPickListItemViewModel Map(PickListItem source);
    }
}
