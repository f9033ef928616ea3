/*
 * Screen for one menu entry. It carries the node id, the child items and a selection flag, and
 * lets a visitor walk the entry and its subtree.
 */
using Meldemex.Core.Extensions;
using Meldemex.Ui.Core.MVVM;
using Caliburn.Micro;


namespace Ixrorio.DataViewer.Menu
{
    public class MenuItemViewModel : AutoScreen, INotifyRelatedMenuItemWhenClosed, IMenuItemSelection
    {
        public MenuNodeId NodeId { get; private set; }

        public BindableCollection<MenuItemViewModel> Items { get; set; }

        public virtual bool IsSelected { get; set; }

        public virtual bool IsSeparator => false;

        public MenuItemViewModel(MenuNodeId nodeId)
        {
            NodeId = nodeId;
        }

        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>
        /// Closing a related item clears this item's selection.
        /// </summary>
        public void Notify()
        {
            IsSelected = false;
        }

        /// <summary>
        /// Visits this item first, then each child in turn, depth-first.
        /// </summary>
        public void AcceptVisitor(IMenuItemVisitor visitor)
        {
            visitor.Visit(this);
            Items.ForEach(x => x.AcceptVisitor(visitor));
        }

        public void SetSelection(bool isChecked)
        {
            IsSelected = isChecked;
        }
    }
}
