/*
 * Defines menu item handlers for the grid and the places their items can appear.
 */
using DevExpress.Xpf.Grid;
using System.Windows.Controls.Primitives;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    /// <summary>
    /// Where a grid context menu item can appear: on a column, a cell or a footer.
    /// </summary>
    public enum DynaGridMenuLocation
    {
        Column,
        Cell,
        Footer
    }
    /// <summary>
    /// A grid menu item: it has a name and a location, a test for whether it is enabled for a row
    /// and property, and the action it runs. The action also receives the active DevExpress editor.
    /// </summary>
    public interface IDynaMenuItemHandler
    {
        string Name { get; }
        void MenuAction(IMatrixRow row, MatrixProperty property, IDynaGridMenuContext menuContext, DevExpress.Xpf.Editors.BaseEdit activeEditor);
        bool ShouldEnable(IMatrixRow row, MatrixProperty property, IDynaGridMenuContext menuContext);
        /// <summary>
        /// Indicates whether the item is offered when the grid is read-only.
        /// </summary>
        bool IsAvailableToReadOnly { get; }
        DynaGridMenuLocation Location { get; }        
    }
}
