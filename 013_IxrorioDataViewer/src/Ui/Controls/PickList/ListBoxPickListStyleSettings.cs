/*
 * Style settings that put the pick-list list box in multiple-selection mode, hide the list box's
 * custom items and give popups OK and Cancel footer buttons.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using System.Collections.Generic;

namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    public class ListBoxPickListStyleSettings : ListBoxEditStyleSettings
    {
        protected override SelectionMode GetSelectionMode(ListBoxEdit editor)
        {
            return SelectionMode.Multiple;
        }

        protected override IEnumerable<CustomItem> GetCustomItems(ListBoxEdit editor)
        { yield break; }

        protected override bool ShowCustomItem(ListBoxEdit editor)
        { return false; }

        public override PopupFooterButtons GetPopupFooterButtons(PopupBaseEdit editor)
        {
            return PopupFooterButtons.OkCancel;
        }
    }
}
