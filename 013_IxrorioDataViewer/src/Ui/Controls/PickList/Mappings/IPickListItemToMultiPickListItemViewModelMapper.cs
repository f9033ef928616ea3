using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Mappings
{
    /// <summary>
    /// Builds the multi pick-list view model from a core pick-list item.
    /// </summary>
    public interface IPickListItemToMultiPickListItemViewModelMapper
    {
        MultiPickListItemViewModel Map(PickListItem source);
    }
}
