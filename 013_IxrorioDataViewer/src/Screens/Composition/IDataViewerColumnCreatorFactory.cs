/*
 * Factory that builds a DevExpress GridColumn for a MatrixProperty, with a flag that turns off
 * header wrapping. OverrideBackground is a settable property, so callers can set it on the factory
 * before creating columns.
 */
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition.Containers;
using Ixrorio.DataViewer.Screens.Composition.Strategies;
using Ixrorio.DataViewer.Screens.Controls.Grid;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.Core;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using DevExpress.Xpf.Grid;

namespace Ixrorio.DataViewer.Screens.Composition
{
    public interface IDataViewerColumnCreatorFactory
    {        
        GridColumn Create(MatrixProperty column, bool disableHeaderWrapping);
        bool OverrideBackground { get; set; }
    }
}
