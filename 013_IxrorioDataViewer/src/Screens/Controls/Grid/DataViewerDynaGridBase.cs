/*
 * A WPF base control that wraps a DevExpress GridControl to show matrix rows whose columns come
 * from a list of MatrixProperty descriptions. Bound dependency properties carry columns, rows and
 * selection in: their change callbacks rebuild grid columns through a column factory, rebind the
 * rows and move the grid's current row and column. Grid events carry the focused row and the
 * selection back out to SelectedRow and SelectedRows. Menu handlers from CellMenuProvider become
 * BarManager buttons that are offered in cell and column context menus and run through
 * MenuItemCommand. Grid, Table and Bar must be assigned before the callbacks that use them run,
 * and grid columns and properties are matched by position among visible columns.
 */
using Meldemex.Core.Extensions;
using Meldemex.Ui.Core.Controls.Buttons;
using DevExpress.Mvvm;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.Core;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Matrix;
using System;
using System.Collections.Generic;
using Meldemex.Core;
using Meldemex.Core.Localization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    /// <summary>
    /// Implements IDynaGridMenuContext so it can pass itself to each menu handler, both when
    /// deciding whether an item is enabled and when the item runs.
    /// </summary>
    public abstract class DataViewerDynaGridBase : UserControl, IDynaGridMenuContext
    {
        /// <summary>
        /// A change to ColumnFactory, ColumnWidthSource or Columns reruns OnColumnsChanged. That
        /// method waits until both Columns and ColumnFactory are set, so the order in which
        /// bindings arrive does not matter.
        /// </summary>
        public static readonly DependencyProperty ColumnFactoryProperty = DependencyProperty.Register("ColumnFactory", typeof(IDataViewerColumnCreatorFactory), typeof(DataViewerDynaGridBase), new PropertyMetadata(null, (d, e) => ((DataViewerDynaGridBase)d).OnColumnsChanged(e)));
        public static readonly DependencyProperty ColumnWidthSourceProperty = DependencyProperty.Register("ColumnWidthSource", typeof(Dictionary<string, double>), typeof(DataViewerDynaGridBase), new PropertyMetadata(null, (d, e) => ((DataViewerDynaGridBase)d).OnColumnsChanged(e)));
        public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register("Columns", typeof(IList<MatrixProperty>), typeof(DataViewerDynaGridBase), new PropertyMetadata(null, (d, e) => ((DataViewerDynaGridBase)d).OnColumnsChanged(e)));
        public static readonly DependencyProperty SelectedSortNameProperty = DependencyProperty.Register(nameof(SelectedSortName), typeof(string), typeof(DataViewerDynaGridBase), new PropertyMetadata(null));
        public static readonly DependencyProperty DataRowTemplateProperty = DependencyProperty.Register("DataRowTemplate", typeof(DataTemplate), typeof(DataViewerDynaGridBase), new PropertyMetadata(null));
        public static readonly DependencyProperty DisableHeaderWrappingProperty = DependencyProperty.Register("DisableHeaderWrapping", typeof(bool), typeof(DataViewerDynaGridBase), new UIPropertyMetadata(null));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(DataViewerDynaGridBase));
        public static readonly DependencyProperty HasSortProperty = DependencyProperty.Register(nameof(HasSort), typeof(bool), typeof(DataViewerDynaGridBase));
        /// <summary>
        /// IsMaintenance and IsReadings are kept as opposites by their callbacks; IsReadings
        /// defaults to true and IsMaintenance to false, which already agree.
        /// </summary>
        public static readonly DependencyProperty IsMaintenanceProperty = DependencyProperty.Register("IsMaintenance", typeof(bool), typeof(DataViewerDynaGridBase), new PropertyMetadata(false, (d, e) => ((DataViewerDynaGridBase)d).OnIsMaintenanceChanged(e)));
        public static readonly DependencyProperty IsReadingsProperty = DependencyProperty.Register("IsReadings", typeof(bool), typeof(DataViewerDynaGridBase), new PropertyMetadata(true, (d, e) => ((DataViewerDynaGridBase)d).OnIsReadingsChanged(e)));
        /// <summary>
        /// Setting the left-locked column pins that column and every visible column before it to
        /// the left edge; null unpins all columns.
        /// </summary>
        public static readonly DependencyProperty LeftLockedColumnProperty = DependencyProperty.Register(nameof(LeftLockedColumn), typeof(MatrixProperty), typeof(DataViewerDynaGridBase), new UIPropertyMetadata(null, (d, e) => ((DataViewerDynaGridBase)d).OnLockedColumnChanged(e)));
        public static readonly DependencyProperty OverrideBackgroundProperty = DependencyProperty.Register("OverrideBackground", typeof(bool), typeof(DataViewerDynaGridBase), new PropertyMetadata(false));
        /// <summary>
        /// Filled by OnRowsChanged with the grid's view so bindings outside the control can reach
        /// it.
        /// </summary>
        public static readonly DependencyProperty RowViewProperty = DependencyProperty.Register("RowView", typeof(DataViewBase), typeof(DataViewerDynaGridBase), new PropertyMetadata(null));
        /// <summary>
        /// Each new Rows collection is rebound to the grid and then fully selected, see
        /// OnRowsChanged.
        /// </summary>
        public static readonly DependencyProperty RowsProperty = DependencyProperty.Register("Rows", typeof(DataViewerBindableCollection<MatrixDynamicRow>), typeof(DataViewerDynaGridBase), new PropertyMetadata(null, (d, e) => ((DataViewerDynaGridBase)d).OnRowsChanged(e)));
        public static readonly DependencyProperty SelectedColumnProperty = DependencyProperty.Register(nameof(SelectedColumn), typeof(MatrixProperty), typeof(DataViewerDynaGridBase), new PropertyMetadata(null, (d, e) => ((DataViewerDynaGridBase)d).OnSelectedColumnChanged(e)));
        public static readonly DependencyProperty SelectedRowProperty = DependencyProperty.Register("SelectedRow", typeof(MatrixDynamicRow), typeof(DataViewerDynaGridBase), new PropertyMetadata(null, (d, e) => ((DataViewerDynaGridBase)d).OnSelectedRowChanged(e)));
        public static readonly DependencyProperty SelectedRowsProperty = DependencyProperty.Register("SelectedRows", typeof(DataViewerBindableCollection<MatrixDynamicRow>), typeof(DataViewerDynaGridBase), new PropertyMetadata(null, (d, e) => ((DataViewerDynaGridBase)d).OnSelectedRowsChanged(e)));
        public static readonly DependencyProperty UseKeyboardFocusProperty = DependencyProperty.Register(nameof(UseKeyboardFocus), typeof(bool), typeof(DataViewerDynaGridBase));
        public static readonly DependencyProperty RowDoubleClickedCommandProperty = DependencyProperty.Register(nameof(RowDoubleClickedCommand), typeof(Action), typeof(DataViewerDynaGridBase), new UIPropertyMetadata(null));
        /// <summary>
        /// Shows or hides the grid view's search panel to match the new value; the search button
        /// handler toggles this property.
        /// </summary>
        public static readonly DependencyProperty DisplaySearchPanelProperty = DependencyProperty.Register(nameof(DisplaySearchPanel), typeof(bool), typeof(DataViewerDynaGridBase), new PropertyMetadata(false, (d, e) =>
        {
            var control = d.As<DataViewerDynaGridBase>();
            if (control.DisplaySearchPanel)
            {
                control.Grid.View.ShowSearchPanel(true);
            }
            else
            {
                control.Grid.View.HideSearchPanel();
            }
        }));
        /// <summary>
        /// Casts to DataViewerDynaGrid to reach its searchButton, so this callback only works on
        /// instances of that derived type; the button is visible by default.
        /// </summary>
        public static readonly DependencyProperty DisplaySearchButtonProperty = DependencyProperty.Register(nameof(DisplaySearchButton), typeof(bool), typeof(DataViewerDynaGridBase), new PropertyMetadata(true, (d, e) =>
        {
            var control = d.As<DataViewerDynaGridBase>();
            d.As<DataViewerDynaGrid>().searchButton.Visibility = control.DisplaySearchButton ? Visibility.Visible : Visibility.Collapsed;
        }));

        public bool DisplaySearchPanel
        {
            get { return (bool)GetValue(DisplaySearchPanelProperty); }
            set { SetValue(DisplaySearchPanelProperty, value); }
        }

        public bool DisplaySearchButton
        {
            get { return (bool)GetValue(DisplaySearchButtonProperty); }
            set { SetValue(DisplaySearchButtonProperty, value); }
        }

        private GridControl _grid;

        /// <summary>
        /// The setter detaches the display-text handler from the previous grid before attaching it
        /// to the new one, so a replaced grid no longer raises it into this control.
        /// </summary>
        protected GridControl Grid
        {
            get
            {
                return _grid;
            }
            set
            {
                if (_grid.NotNull())
                {
                    _grid.CustomColumnDisplayText -= Grid_CustomColumnDisplayText;
                }
                _grid = value;
                _grid.CustomColumnDisplayText += Grid_CustomColumnDisplayText;
            }
        }
        protected TableView Table { get; set; }

        public IDataViewerColumnCreatorFactory ColumnFactory
        {
            get { return (IDataViewerColumnCreatorFactory)GetValue(ColumnFactoryProperty); }
            set { SetValue(ColumnFactoryProperty, value); }
        }

        public Dictionary<string, double> ColumnWidthSource
        {
            get { return (Dictionary<string, double>)GetValue(ColumnWidthSourceProperty); }
            set { SetValue(ColumnWidthSourceProperty, value); }
        }

        public IList<MatrixProperty> Columns
        {
            get { return (IList<MatrixProperty>)GetValue(ColumnsProperty); }
            set { SetValue(ColumnsProperty, value); }
        }

        public DataTemplate DataRowTemplate
        {
            get { return GetValue(DataRowTemplateProperty).As<DataTemplate>(); }
            set { SetValue(DataRowTemplateProperty, value); }
        }

        public bool DisableHeaderWrapping
        {
            get { return (bool)GetValue(DisableHeaderWrappingProperty); }
            set { SetValue(DisableHeaderWrappingProperty, value); }
        }

        public Action RowDoubleClickedCommand
        {
            get { return (Action)GetValue(RowDoubleClickedCommandProperty); }
            set { SetValue(RowDoubleClickedCommandProperty, value); }
        }

        public IEnumerable<ColumnBase> GridColumns
        {
            get { return Grid.Columns; }
        }

        public bool IsReadings
        {
            get { return (bool)GetValue(IsReadingsProperty); }
            set { SetValue(IsReadingsProperty, value); }
        }

        public bool IsMaintenance
        {
            get { return (bool)GetValue(IsMaintenanceProperty); }
            set { SetValue(IsMaintenanceProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        public bool HasSort
        {
            get { return (bool)GetValue(HasSortProperty); }
            set { SetValue(HasSortProperty, value); }
        }

        public string SelectedSortName
        {
            get { return (string)GetValue(SelectedSortNameProperty); }
            set { SetValue(SelectedSortNameProperty, value); }
        }

        public MatrixProperty LeftLockedColumn
        {
            get { return (MatrixProperty)GetValue(LeftLockedColumnProperty); }
            set { SetValue(LeftLockedColumnProperty, value); }
        }

        public bool OverrideBackground
        {
            get { return (bool)GetValue(OverrideBackgroundProperty); }
            set { SetValue(OverrideBackgroundProperty, value); }
        }

        public DataViewBase RowView
        {
            get { return (DataViewBase)GetValue(RowViewProperty); }
            set { SetValue(RowViewProperty, value); }
        }

        public DataViewerBindableCollection<MatrixDynamicRow> Rows
        {
            get { return (DataViewerBindableCollection<MatrixDynamicRow>)GetValue(RowsProperty); }
            set { SetValue(RowsProperty, value); }
        }

        public MatrixProperty SelectedColumn
        {
            get { return (MatrixProperty)GetValue(SelectedColumnProperty); }
            set { SetValue(SelectedColumnProperty, value); }
        }

        public MatrixDynamicRow SelectedRow
        {
            get { return (MatrixDynamicRow)GetValue(SelectedRowProperty); }
            set { SetValue(SelectedRowProperty, value); }
        }

        public DataViewerBindableCollection<MatrixDynamicRow> SelectedRows
        {
            get { return (DataViewerBindableCollection<MatrixDynamicRow>)GetValue(SelectedRowsProperty); }
            set { SetValue(SelectedRowsProperty, value); }
        }

        /// <summary>
        /// Raised by ViewOnMouseDoubleClick for double clicks on a valid row, carrying SelectedRow
        /// as it stands at that moment.
        /// </summary>
        public event RowDoubleClickedEventHandler RowDoubleClicked;

        public class RowDoubleClickedEventArgs : EventArgs
        {
            public MatrixDynamicRow Row { get; set; }
        }

        public delegate void RowDoubleClickedEventHandler(object sender, RowDoubleClickedEventArgs args);

        /// <summary>
        /// Rebuilds SelectedRows from the table's selected items: it clears the list, adds every
        /// selected item as a MatrixDynamicRow, then calls BumpCollectionReset once the list holds
        /// the new selection. Does nothing while SelectedRows is null.
        /// </summary>
        public void UpdateSelectedRowsCollection()
        {
            if (SelectedRows.IsNull())
            {
                return;
            }
            SelectedRows.Clear();
            SelectedRows.AddRange(Table.DataControl.SelectedItems.Cast<MatrixDynamicRow>(), false);
            SelectedRows.BumpCollectionReset();
        }

        public bool UseKeyboardFocus
        {
            get { return (bool)GetValue(UseKeyboardFocusProperty); }
            set { SetValue(UseKeyboardFocusProperty, value); }
        }

        /// <summary>
        /// The two callbacks set each other, but the recursion stops after one round because a
        /// dependency property callback runs only when the value actually changes. For example,
        /// IsMaintenance=true sets IsReadings=false, whose callback writes IsMaintenance=true
        /// again; that value is unchanged, so no callback follows.
        /// </summary>
        protected virtual void OnIsMaintenanceChanged(DependencyPropertyChangedEventArgs args)
        {
            IsReadings = !IsMaintenance;
        }

        protected virtual void OnIsReadingsChanged(DependencyPropertyChangedEventArgs args)
        {
            IsMaintenance = !IsReadings;
        }

        /// <summary>
        /// Rebuilds the grid's visible columns from Columns, creating one factory column per
        /// property, in list order. Positional lookups in PropertyKeyFromColumn and
        /// ColumnFromPropertyKey depend on this order.
        /// </summary>
        protected virtual void OnColumnsChanged(DependencyPropertyChangedEventArgs e)
        {
            if (Columns.IsNull() || ColumnFactory.IsNull())
            {
                return;
            }

             // The factory receives OverrideBackground before it creates any column, so every
             // column in this pass is built with the current setting.
             ColumnFactory.OverrideBackground = OverrideBackground;

            // Only visible columns are removed, so hidden columns survive the rebuild. ToArray
            // takes a snapshot first because the loop removes items from the collection it would
            // otherwise be enumerating.
            foreach (var col in Grid.Columns.Where(g => g.Visible).ToArray())
            {
                Grid.Columns.Remove(col);
            }

            foreach (var col in Columns)
            {
                var matrixColumn = ColumnFactory.Create(col, DisableHeaderWrapping);
                // Every created column starts at a width of 120, whatever width the factory gave
                // it.
                matrixColumn.Width = 120;
                Grid.Columns.Add(matrixColumn);

            }

            // When IsReadOnly is set, read-only is applied to every grid column, including hidden
            // columns kept from before the rebuild.
            if (IsReadOnly)
            {
                foreach (var col in Grid.Columns)
                {
                    col.ReadOnly = true;
                }
            }

            // Reapplies LeftLockedColumn so the newly created columns pick up the current lock.
            OnLockedColumnChanged(e);
        }

        /// <summary>
        /// Finds the grid column whose FieldName ends with the locked property's value-trait string
        /// and pins it and all columns before it to the left. If no column matches, nothing
        /// changes.
        /// </summary>
        protected virtual void OnLockedColumnChanged(DependencyPropertyChangedEventArgs e)
        {
            if (LeftLockedColumn.IsNull())
            {
                GridColumns.Reverse().ForEach(c => c.Fixed = FixedStyle.None);
                return;
            }

            // Columns are matched on this string as a FieldName suffix, not by object identity.
            var leftColumnValueString = LeftLockedColumn.ToTraitType<MatrixTraitType.Value>().ToString();

            if (!Grid.Columns.Any(c => c.FieldName.EndsWith(leftColumnValueString)))
            {
                return;
            }

            // TakeWhile stops at the first matching column. With columns A, B, C, D and the lock
            // on C, A and B are pinned here and C by the next line; D is left as it was. Single
            // needs exactly one matching column.
            Grid.Columns.TakeWhile(c => !c.FieldName.EndsWith(leftColumnValueString)).ForEach(c => c.Fixed = FixedStyle.Left);
            Grid.Columns.Single(c => c.FieldName.EndsWith(leftColumnValueString)).Fixed = FixedStyle.Left;

        }

        /// <summary>
        /// Clears ItemsSource and then assigns it again, so the grid rebinds even when the same
        /// collection instance is set a second time.
        /// </summary>
        protected void OnRowsChanged(DependencyPropertyChangedEventArgs e)
        {
            Grid.ItemsSource = null;
            Grid.ItemsSource = Rows;
            RowView = Grid.View;

            // Every row starts selected, and SelectedRows is filled right away to match.
            Table.DataControl.SelectAll();
            UpdateSelectedRowsCollection();
        }

        /// <summary>
        /// Maps SelectedColumn to its grid column by position, makes it the table's current column,
        /// focuses the view and opens the cell editor. A null or unmatched property gives a null
        /// column.
        /// </summary>
        protected void OnSelectedColumnChanged(DependencyPropertyChangedEventArgs e)
        {
            var column = ColumnFromPropertyKey(SelectedColumn);

            if (Table.IsNull())
            {
                return;
            }

            Table.DataControl.CurrentColumn = column;
            Grid.View.Focus();
            Grid.View.ShowEditor();
        }

        /// <summary>
        /// Moves the grid's current item to SelectedRow, focusing the view first when
        /// UseKeyboardFocus is set.
        /// </summary>
        protected void OnSelectedRowChanged(DependencyPropertyChangedEventArgs e)
        {
            if (UseKeyboardFocus)
            {
                Grid.View.Focus();
            }

            // When the change came from the grid itself through ViewFocusedRowChanged, CurrentItem
            // already holds this row, so the grid is not written back to.
            if (ReferenceEquals(Grid.CurrentItem, SelectedRow))
            {
                return;
            }

            Grid.CurrentItem = SelectedRow;
        }

        protected void OnSelectedRowsChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the grid's current-item change. With no new item, it clears SelectedRow,
        /// SelectedColumn and SelectedRows. Otherwise it publishes the new row and rebuilds
        /// SelectedRows; the same-row check skips the work when nothing changed.
        /// </summary>
        protected void ViewFocusedRowChanged(object sender, CurrentItemChangedEventArgs e)
        {
            if (e.NewItem.IsNull() || Grid.CurrentItem.IsNull())
            {
                SelectedRow = null;
                SelectedColumn = null;
                SelectedRows?.Clear();
                return;
            }

            var selectedRow = (MatrixDynamicRow)e.NewItem;

            if (ReferenceEquals(SelectedRow, selectedRow))
            {
                return;
            }

            SelectedRow = selectedRow;
            UpdateSelectedRowsCollection();
        }

        /// <summary>
        /// Menu handlers keyed by their Name. The same key is the BarManager item name and the
        /// command parameter.
        /// </summary>
        private readonly Dictionary<string, IDynaMenuItemHandler> _menuItems = new Dictionary<string, IDynaMenuItemHandler>();
        /// <summary>
        /// Only row-cell and column menus get custom items. Each maps to the handler location whose
        /// items it shows, and other menu types are ignored.
        /// </summary>
        private readonly Dictionary<GridMenuType, DynaGridMenuLocation> _supportedMenuTypes = new Dictionary<GridMenuType, DynaGridMenuLocation>()
        {
            { GridMenuType.RowCell, DynaGridMenuLocation.Cell },
            { GridMenuType.Column, DynaGridMenuLocation.Column }
        };

        protected DataViewerDynaGridBase()
        {
        }

        /// <summary>
        /// Loaded and Unloaded attach and detach the search-button and double-click handlers.
        /// MenuItemCommand is created here, and OnMenuItemsChanged assigns it to every bar button
        /// it builds.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            Loaded += DataViewerDynaGridBaseLoaded;
            Unloaded += DataViewerDynaGridBaseUnloaded;
            IsEnabledChanged += DataViewerDynaGridBase_IsEnabledChanged;
            MenuItemCommand = new DelegateCommand<object>(new Action<object>(OnMenuItem));
        }

        /// <summary>
        /// Column under the last opened context menu, stored by TableViewShowGridMenu and read by
        /// OnMenuItem when the chosen item runs.
        /// </summary>
        public ColumnBase MenuColumn { get; set; }
        protected BarManager Bar { get; set; }

        /// <summary>
        /// Runs the handler whose key arrives as the command parameter and returns at once for an
        /// unknown key. The handler receives the selected row's data, the property for MenuColumn,
        /// this control and the active editor.
        /// </summary>
        public void OnMenuItem(object argument)
        {
            IDynaMenuItemHandler menuHandler;
            if (!_menuItems.TryGetValue((string)argument, out menuHandler))
            {
                return;
            }

            // First looks for the Columns entry whose ToString is a suffix of the menu column's
            // FieldName, which SingleOrDefault requires to be unique. If none matches, it falls
            // back to the positional mapping.
            var menuItem = Columns.SingleOrDefault(c => MenuColumn.FieldName.EndsWith(c.ToString())) ?? PropertyKeyFromColumn(MenuColumn);

            menuHandler.MenuAction(SelectedRow.Row, menuItem, this, Grid.View.ActiveEditor);
        }

        /// <summary>
        /// Adds custom items to a context menu only when the menu type is supported, the menu has a
        /// column and a row is selected. Each handler for the matching location gets a link, and
        /// its enabled state is worked out for this row and column.
        /// </summary>
        public void TableViewShowGridMenu(object sender, GridMenuEventArgs args)
        {
            if (!args.MenuType.HasValue
                || !_supportedMenuTypes.TryGetValue(args.MenuType.Value, out DynaGridMenuLocation menuLocation)
                || args.MenuInfo.Column.IsNull()
                || SelectedRow.IsNull())
            {
                return;
            }

            MenuColumn = args.MenuInfo.Column;

            _menuItems.Where(mi => mi.Value.Location == menuLocation).ForEach((key, mi) =>
            {
                args.Customizations.Add(new BarButtonItemLink { BarItemName = key });
                // ShouldEnable is asked again every time the menu opens, so the enabled state
                // follows the current row and column.
                Bar.Items[key].IsEnabled = mi.ShouldEnable(SelectedRow.Row, PropertyKeyFromColumn(args.MenuInfo.Column), this.As<IDynaGridMenuContext>());
            });
        }

        /// <summary>
        /// Marks header clicks as handled with sorting disallowed, so clicking a column header
        /// never sorts the grid.
        /// </summary>
        protected void ViewColumnHeaderClick(object sender, ColumnHeaderClickEventArgs e)
        {
            e.AllowSorting = false;
            e.Handled = true;
        }

        #region LocalizedStrings
        /// <summary>
        /// LocalizedStrings and CellMenuProvider both trigger a menu rebuild, which runs only once
        /// both are set.
        /// </summary>
        public static readonly DependencyProperty LocalizedStringsProperty = DependencyProperty.Register(
            "LocalizedStrings", typeof(ILocalizedStrings), typeof(DataViewerDynaGridBase),
            new PropertyMetadata(null, (d, e) => ((DataViewerDynaGridBase)d).OnMenuItemsChanged(e)));

        public ILocalizedStrings LocalizedStrings
        {
            get { return (ILocalizedStrings)GetValue(LocalizedStringsProperty); }
            set { SetValue(LocalizedStringsProperty, value); }
        }
        #endregion

        #region CellMenuProvider
        public static readonly DependencyProperty CellMenuProviderProperty = DependencyProperty.Register(
            "CellMenuProvider", typeof(IReadOnlyDynaColumnMenuProvider), typeof(DataViewerDynaGridBase),
            new PropertyMetadata(null, (d, e) => ((DataViewerDynaGridBase)d).OnMenuItemsChanged(e)));

        public IReadOnlyDynaColumnMenuProvider CellMenuProvider
        {
            get { return (IReadOnlyDynaColumnMenuProvider)GetValue(CellMenuProviderProperty); }
            set { SetValue(CellMenuProviderProperty, value); }
        }
        #endregion

        /// <summary>
        /// Rebuilds the custom menu. It removes the bar items from the previous build, reloads the
        /// handlers from CellMenuProvider and creates one bar button per handler, whose label is
        /// the localized string for the handler's name. It then turns on the column menu.
        /// </summary>
        protected virtual void OnMenuItemsChanged(DependencyPropertyChangedEventArgs e)
        {
            if (CellMenuProvider.IsNull() || LocalizedStrings.IsNull())
            {
                return;
            }

            // Removal uses the old keys before _menuItems is cleared, so no bar buttons from the
            // previous build are left behind.
            foreach (var key in _menuItems.Keys)
            {
                Bar.Items.Remove(Bar.Items[key]);
            }
            _menuItems.Clear();
            // Dictionary.Add throws if two handlers share a Name.
            CellMenuProvider.GetMenuItems().ForEach(t => _menuItems.Add(t.Name, t));

            _menuItems.ForEach((key, mi) =>
            {
                Bar.Items.Add(new BarButtonItem
                {
                    Name = key,
                    Content = LocalizedStrings[mi.Name],
                    Command = MenuItemCommand,
                    CommandParameter = key
                });
            });

            Grid.View.IsColumnMenuEnabled = true;
        }

        /// <summary>
        /// Converts a grid column to its property by its index among visible grid columns. This
        /// works because OnColumnsChanged adds one visible column per Columns entry in the same
        /// order: with visible columns X, Y, Z, column Y gives index 1 and so Columns[1].
        /// </summary>
        private MatrixProperty PropertyKeyFromColumn(ColumnBase cellInfo)
        {
            var index = Array.IndexOf(Grid.Columns.Where(x => x.Visible).ToArray(), cellInfo.As<GridColumn>());
            return Columns[index];
        }

        /// <summary>
        /// Created in OnInitialized; its parameter is a handler key as used by OnMenuItem.
        /// </summary>
        public System.Windows.Input.ICommand MenuItemCommand { get; private set; }

        private void Grid_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }

        private void DataViewerDynaGridBase_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            IsEnabled = true;
        }

        /// <summary>
        /// Casts to DataViewerDynaGrid to reach searchButton, so loading only works for that
        /// derived type. It also hooks double clicks on the grid view.
        /// </summary>
        protected void DataViewerDynaGridBaseLoaded(object sender, RoutedEventArgs e)
        {
            ((DataViewerDynaGrid)this).searchButton.Click += searchButton_Click;

            Grid.View.MouseDoubleClick += ViewOnMouseDoubleClick;
        }

        /// <summary>
        /// Flips DisplaySearchPanel, whose callback shows or hides the panel, and sets the button's
        /// checked state to the same value so the two stay in step.
        /// </summary>
        private void searchButton_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as FontToggleButton;
            if (button == null)
            {
                return;
            }

            button.IsChecked = DisplaySearchPanel = !DisplaySearchPanel;
        }

        protected void DataViewerDynaGridBaseUnloaded(object sender, RoutedEventArgs e)
        {
            // Every handler attached in Loaded is detached here.
            ((DataViewerDynaGrid)this).searchButton.Click -= searchButton_Click;

            Grid.View.MouseDoubleClick -= ViewOnMouseDoubleClick;
        }

        /// <summary>
        /// Ignores double clicks that do not land on a row, such as those on headers or empty
        /// space.
        /// </summary>
        private void ViewOnMouseDoubleClick(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            if (Table.GetRowHandleByMouseEventArgs(mouseButtonEventArgs) == GridControl.InvalidRowHandle)
            {
                return;
            }

            // RowDoubleClickedCommand runs only while left Shift, left Ctrl, left Alt and E are
            // all held; RowDoubleClicked is raised in either case.
            if (RowDoubleClickedCommand != null && Keyboard.IsKeyDown(Key.LeftShift) && Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftAlt) && Keyboard.IsKeyDown(Key.E))
            {
                RowDoubleClickedCommand();
            }

            RowDoubleClicked?.Invoke(sender, new RowDoubleClickedEventArgs { Row = SelectedRow });
        }

        /// <summary>
        /// Inverse of PropertyKeyFromColumn: the property's index in Columns picks the visible grid
        /// column at that index. It returns null for a null property or when no column is visible.
        /// </summary>
        private GridColumn ColumnFromPropertyKey(MatrixProperty property)
        {
            var cols = Grid.Columns.Where(x => x.Visible).ToArray();

            if (property == null || !cols.Any())
            {
                return null;
            }

            return cols[Columns.IndexOf(property)];
        }
    }
}
