using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Data;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Screens.Composition.Strategies;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Composition.Containers
{
    /// <summary>
    /// Implements GridColumn creation after core features as defined by SimpleDynaColumnCreatorBase
    /// Produces a unique aggregation for BindableMatrixColumn 
    /// </summary>
    public class DataViewerMatrixColumnDisplayCreator : SimpleDynaColumnCreatorBase, IDataViewerMatrixColumnCreator<IDataViewerMatrixDisplayStrategy>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataViewerMatrixColumnDisplayCreator"/> class.
        /// </summary>
        public DataViewerMatrixColumnDisplayCreator(IDynaColumnCaptionResolver dynaColumnCaptionResolver) : base(dynaColumnCaptionResolver)
        {
        }

        /// <summary>
        /// Creates the specified column.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <param name="disableHeaderWrapping">if set to <c>true</c> [disable header wrapping].</param>
        /// <returns></returns>
        public GridColumn Create(Ixrorio.Core.Primitives.MatrixProperty column, bool disableHeaderWrapping)
        {
            // Header and HeaderTemplate are mutually exclusive: with wrapping disabled the plain
            // caption string is used, otherwise the caption is rendered by a wrapping TextBlock
            // template and Header stays null. Both paths resolve the same caption.
            var gridColumn = new GridColumn
            {
                Header = disableHeaderWrapping ? GetHeaderCaption(column) : null,
                HeaderTemplate = !disableHeaderWrapping ? GetHeaderTemplate(column) : null,
                ColumnHeaderContentStyle = GetHeaderStyle(column),
                Binding = MakeBindingFor(column.ToString(), BindingMode.TwoWay),
                UnboundType = UnboundColumnType.Object,
                ReadOnly = true,
                PrintCellStyle = MakePrintCellStyle(column),
                MinWidth = MinimumWidth,
            };

            // Each call builds fresh styles, templates and bindings, so no GridColumn shares them
            // with another column.
            return gridColumn;
        }
    }
}
