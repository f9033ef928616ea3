/*
 * Column context-menu action that records the clicked column as the menu context's left-locked
 * column, and is enabled only while that column is not fixed.
 */
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Primitives;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    public class LockColumnMenuItemHandler : IDynaMenuItemHandler
    {
        public static string HandlerName = "lock_column";

        public string Name => HandlerName;

        public void MenuAction(IMatrixRow row, MatrixProperty matrixProperty, IDynaGridMenuContext menuContext, BaseEdit activeEditor)
        {
            if (menuContext.MenuColumn == null) return;

            // Picks the one context column whose value-trait string ends the clicked column's
            // field name; Single throws if no column or more than one column matches, as when one
            // trait string is a suffix of another.
            menuContext.LeftLockedColumn = menuContext.Columns.Single(c => menuContext.MenuColumn.FieldName.EndsWith(c.ToTraitType<Ixrorio.DataViewer.Ui.Core.Matrix.MatrixTraitType.Value>().ToString()));
        }

        public bool ShouldEnable(IMatrixRow row, MatrixProperty matrixProperty, IDynaGridMenuContext menuContext)
        {
            // This is the opposite of the unlock handler's test, so exactly one of the two is
            // enabled for any clicked column.
            return menuContext.MenuColumn.IsNotNull() && menuContext.MenuColumn.Fixed == FixedStyle.None;
        }

        public bool IsAvailableToReadOnly => true;

        public DynaGridMenuLocation Location => DynaGridMenuLocation.Column;
    }
}
