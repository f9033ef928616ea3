/*
 * Sets up the data viewer grid control after XAML loading. It exposes the generated grid, bar
 * manager and table view, makes the grid read-only, and wires focus, grid-menu and header-click
 * handlers.
 */
using Meldemex.Core.Extensions;
using Meldemex.Ui.Core;
using DevExpress.Data;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    public partial class DataViewerDynaGrid
    {
        public DataViewerDynaGrid()
        {
            InitializeComponent();
            // These assignments must follow InitializeComponent, because the named XAML elements
            // are created there.
            Grid = dataGrid;
            Bar = barManager;
            Table = gridView;

            Grid.View.AllowEditing = false;

            Grid.CurrentItemChanged += ViewFocusedRowChanged;
            Grid.View.ShowGridMenu += TableViewShowGridMenu;
            Grid.View.ColumnHeaderClick += ViewColumnHeaderClick;
            Grid.View.ShowSearchPanelCloseButton = false;

            Table.UseLightweightTemplates = UseLightweightTemplates.None;
            // This is set on the DataViewBase type, so it applies to every DevExpress view in the
            // process, not only this grid.
            DataViewBase.DisableOptimizedModeVerification = true;
        }
    }
}
