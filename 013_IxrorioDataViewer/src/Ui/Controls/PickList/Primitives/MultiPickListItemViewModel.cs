/*
 * Multi-select pick-list item view model that adds nothing to the base. It is a distinct type that
 * the mappers build and read.
 */
using Ixrorio.Core.PickLists;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Primitives
{
    public class MultiPickListItemViewModel : PickListItemViewModel
    {
        #region Constructors

        public MultiPickListItemViewModel(IPickListDisplayFormatter pickListDisplayFormatter) : base(pickListDisplayFormatter)
        {

        }

        #endregion
    }
}
