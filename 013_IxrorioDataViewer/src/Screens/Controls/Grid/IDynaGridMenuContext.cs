/*
 * State shared with grid menu handlers: the columns, the grid's columns, the left locked column
 * and the column the menu was opened on. Each member except GridColumns is settable.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using DevExpress.Xpf.Grid;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    public interface IDynaGridMenuContext
    {
        IList<MatrixProperty> Columns { get; set; }
        IEnumerable<ColumnBase> GridColumns { get; }
        MatrixProperty LeftLockedColumn { get ; set; }
        ColumnBase MenuColumn { get; set; }
    }
}
