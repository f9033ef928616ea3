/*
 * Multi-column pick-list item view model that adds a ValuesWhenSelecting collection to the base
 * item. Replacing that collection raises no change notification, because it is a plain
 * auto-property.
 */
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Domain.Tracking;

namespace Ixrorio.DataViewer.Ui.Controls.PickList.Primitives
{
    public class MultiColumnPickListItemViewModel : PickListItemViewModel
    {
        #region Constructors

        public MultiColumnPickListItemViewModel(IPickListDisplayFormatter pickListDisplayFormatter) : base(pickListDisplayFormatter)
        {

        }

        #endregion

        #region Properties

        public SafeBindableCollection<string> ValuesWhenSelecting { get; set; }

        #endregion
    }
}
