/*
 * Provides grid menu item handlers; CanHandleReadOnly tells whether this provider applies when the
 * grid is read-only.
 */
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    public interface IReadOnlyDynaColumnMenuProvider
    {
        IEnumerable<IDynaMenuItemHandler> GetMenuItems();
        bool CanHandleReadOnly { get; }
    }
}
