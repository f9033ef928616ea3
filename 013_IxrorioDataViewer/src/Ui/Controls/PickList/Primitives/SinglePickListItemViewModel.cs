/*
 * Single-select pick-list item view model that adds nothing to the base. It is built for
 * definitions that are neither multi-column nor multi-select.
 */
using Ixrorio.Core.PickLists;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Primitives
{
    public class SinglePickListItemViewModel : PickListItemViewModel
    {
        #region Constructors

        public SinglePickListItemViewModel(IPickListDisplayFormatter pickListDisplayFormatter) : base(pickListDisplayFormatter)
        {
            
        }

        #endregion
    }
}
