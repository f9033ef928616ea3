using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    /// <summary>
    /// Maps a single pick-list view model back to its core item.
    /// </summary>
    public interface ISinglePickListItemViewModelToPickListItemMapper
    {
        PickListItem Map(SinglePickListItemViewModel source);
    }
}
