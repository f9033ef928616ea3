using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    /// <summary>
    /// Maps a multi-column view model back to its core item.
    /// </summary>
    public interface IMultiColumnPickListItemViewModelToPickListItemMapper
    {
        PickListItem Map(MultiColumnPickListItemViewModel source);
    }
}
