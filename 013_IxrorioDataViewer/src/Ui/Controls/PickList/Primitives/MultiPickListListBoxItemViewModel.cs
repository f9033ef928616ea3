/*
 * Multi-select list-box item view model with no additions to the base. PickListTextBlock builds it
 * for definitions that allow multi-select.
 */
using Ixrorio.Core.PickLists;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Primitives
{
    public class MultiPickListListBoxItemViewModel : PickListItemViewModel
    {
        #region Constructors

        public MultiPickListListBoxItemViewModel(IPickListDisplayFormatter pickListDisplayFormatter) : base(pickListDisplayFormatter)
        {

        }

        #endregion
    }
}
