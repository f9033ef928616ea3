/*
 * A ResourceDictionary subclass with an empty constructor and no members of its own, so an
 * instance behaves like a plain ResourceDictionary.
 */
using System.Windows;

namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    public class c__workspacegit_pcsreferencearchitecture_src_ixrorio_ui_controls_picklist_picklisttextblock_xaml : ResourceDictionary
    {
        #region Constructors

        public c__workspacegit_pcsreferencearchitecture_src_ixrorio_ui_controls_picklist_picklisttextblock_xaml()
        {
        }
        #endregion
    }
}
