/*
 * Column context-menu action that clears the menu context's left-locked column, the reverse of the
 * lock handler.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    public class UnLockColumnMenuItemHandler : IDynaMenuItemHandler
    {
        public static string HandlerName = "unlock_column";

        public string Name => HandlerName;
        
        public void MenuAction(IMatrixRow row, MatrixProperty matrixProperty, IDynaGridMenuContext menuContext, BaseEdit activeEditor)
        {
            // Clears the lock without checking MenuColumn; the column is only examined in
            // ShouldEnable.
            menuContext.LeftLockedColumn = null;
        }

        public bool ShouldEnable(IMatrixRow row, MatrixProperty matrixProperty, IDynaGridMenuContext menuContext)
        {
            // Enabled only for a column that is already fixed, since FixedStyle.None means it is
            // not locked.
            return menuContext.MenuColumn != null && menuContext.MenuColumn.Fixed != FixedStyle.None;
        }

        public bool IsAvailableToReadOnly => true;
        
        public DynaGridMenuLocation Location => DynaGridMenuLocation.Column;
    }
}
