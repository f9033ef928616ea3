/*
 * Declares a grid column creator: CanHandle tests a column and type, and Create builds a
 * DevExpress GridColumn, optionally read-only and with a data-file context.
 */
using System;
using DevExpress.Xpf.Grid;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Composition
{
    public interface IDynaColumnCreator
    {
        GridColumn Create(MetaPropertyKey column, bool disableHeaderWrapping, bool isReadOnly = false, DataFileContext dataFileContext = null);
        bool CanHandle(MetaPropertyKey column, Type type);
        int Priority { get; }
    }
}
