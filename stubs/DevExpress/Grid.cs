// Stand-in for DevExpress WPF (commercial, not served here): only the members the project calls,
// written from its callers, on WPF's own base classes, with no drawing: no rows, cells, headers,
// menus or search panel are shown, so the events those would raise (ShowGridMenu,
// ColumnHeaderClick, CustomColumnDisplayText) are declared but never raised here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Grid
{
    public enum FixedStyle
    {
        None,
        Left
    }

    public enum ColumnFilterMode
    {
        Value,
        DisplayText
    }

    public enum UseLightweightTemplates
    {
        None
    }

    public enum GridMenuType
    {
        RowCell,
        Column
    }

    /// <summary>
    /// A grid column: what to show (Binding or FieldName), how (templates, editor settings,
    /// styles) and where (Fixed, Width, Visible). Without a FieldName of its own, a column bound
    /// through Binding takes the binding path as its field name.
    /// </summary>
    public class ColumnBase : DependencyObject
    {
        private string _fieldName;

        public string FieldName
        {
            get => _fieldName ?? (Binding as Binding)?.Path?.Path;
            set => _fieldName = value;
        }

        public BindingBase Binding { get; set; }
        public object Header { get; set; }
        public DataTemplate HeaderTemplate { get; set; }
        public object HeaderToolTip { get; set; }
        public Style ColumnHeaderContentStyle { get; set; }
        public Style CellStyle { get; set; }
        public Style PrintCellStyle { get; set; }
        public ControlTemplate DisplayTemplate { get; set; }
        public ControlTemplate EditTemplate { get; set; }
        public BaseEditSettings EditSettings { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public bool ReadOnly { get; set; }
        public bool Visible { get; set; } = true;
        public FixedStyle Fixed { get; set; }
        public double Width { get; set; }
        public double MinWidth { get; set; }
        public DefaultBoolean AllowColumnFiltering { get; set; }
        public ColumnFilterMode ColumnFilterMode { get; set; }
        public DefaultBoolean AllowSorting { get; set; }
        public ColumnSortMode SortMode { get; set; }
    }

    public class GridColumn : ColumnBase
    {
    }

    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
    }

    /// <summary>
    /// Base of the data controls: items, the current (focused) item, the selected items and the
    /// view. Row handles are the items' positions in ItemsSource.
    /// </summary>
    public abstract class DataControlBase : Control
    {
        public const int InvalidRowHandle = int.MinValue;

        public static readonly DependencyProperty ItemsSourceProperty = Dp.Register<object>(nameof(ItemsSource), typeof(DataControlBase),
            null, (d, e) => ((DataControlBase)d).OnItemsSourceChanged());
        public static readonly DependencyProperty CurrentItemProperty = Dp.Register<object>(nameof(CurrentItem), typeof(DataControlBase),
            null, (d, e) => ((DataControlBase)d).CurrentItemChanged?.Invoke(d, new CurrentItemChangedEventArgs(e.OldValue, e.NewValue)), twoWay: true);
        public static readonly DependencyProperty ViewProperty = Dp.Register<DataViewBase>(nameof(View), typeof(DataControlBase),
            null, (d, e) => ((DataControlBase)d).OnViewChanged((DataViewBase)e.OldValue, (DataViewBase)e.NewValue));

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object CurrentItem { get => GetValue(CurrentItemProperty); set => SetValue(CurrentItemProperty, value); }
        public DataViewBase View { get => (DataViewBase)GetValue(ViewProperty); set => SetValue(ViewProperty, value); }

        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        public ColumnBase CurrentColumn { get; set; }

        public event EventHandler<CurrentItemChangedEventArgs> CurrentItemChanged;

        internal IEnumerable<object> Items => (ItemsSource as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();

        public void SelectAll()
        {
            SelectedItems.Clear();
            foreach (var item in Items)
            {
                SelectedItems.Add(item);
            }
        }

        internal int IndexOfItem(object item)
        {
            var index = 0;
            foreach (var candidate in Items)
            {
                if (Equals(candidate, item))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        private void OnItemsSourceChanged()
        {
            // A new item source drops the old selection, and the current item if it is gone.
            SelectedItems.Clear();
            if (CurrentItem != null && IndexOfItem(CurrentItem) < 0)
            {
                SetCurrentValue(CurrentItemProperty, null);
            }
        }

        private void OnViewChanged(DataViewBase oldView, DataViewBase newView)
        {
            if (oldView != null)
            {
                oldView.DataControl = null;
            }

            if (newView != null)
            {
                newView.DataControl = this;
            }
        }
    }

    public class GridControl : DataControlBase
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public event EventHandler<CustomColumnDisplayTextEventArgs> CustomColumnDisplayText;
    }

    /// <summary>How a data control's rows are shown; settings and actions of the view.</summary>
    public abstract class DataViewBase : Control
    {
        public static readonly DependencyProperty AllowEditingProperty = Dp.Register(nameof(AllowEditing), typeof(DataViewBase), true);
        public static readonly DependencyProperty ShowSearchPanelCloseButtonProperty = Dp.Register(nameof(ShowSearchPanelCloseButton), typeof(DataViewBase), true);
        public static readonly DependencyProperty IsColumnMenuEnabledProperty = Dp.Register(nameof(IsColumnMenuEnabled), typeof(DataViewBase), true);

        public static bool DisableOptimizedModeVerification { get; set; }

        public bool AllowEditing { get => (bool)GetValue(AllowEditingProperty); set => SetValue(AllowEditingProperty, value); }
        public bool ShowSearchPanelCloseButton { get => (bool)GetValue(ShowSearchPanelCloseButtonProperty); set => SetValue(ShowSearchPanelCloseButtonProperty, value); }
        public bool IsColumnMenuEnabled { get => (bool)GetValue(IsColumnMenuEnabledProperty); set => SetValue(IsColumnMenuEnabledProperty, value); }

        /// <summary>The control this view shows; set when the view is given to a data control.</summary>
        public DataControlBase DataControl { get; internal set; }

        /// <summary>The open cell editor. Cells are not drawn here, so none is ever open.</summary>
        public BaseEdit ActiveEditor => null;

        public event EventHandler<GridMenuEventArgs> ShowGridMenu;

        public event EventHandler<ColumnHeaderClickEventArgs> ColumnHeaderClick;

        /// <summary>The search panel is not drawn here, so showing and hiding it changes nothing.</summary>
        public void ShowSearchPanel(bool moveFocusToSearchPanel)
        {
        }

        public void HideSearchPanel()
        {
        }

        /// <summary>Cells are not drawn here, so there is no cell editor to open.</summary>
        public void ShowEditor()
        {
        }
    }

    public abstract class GridViewBase : DataViewBase
    {
        public static readonly DependencyProperty IsFocusedCellProperty = Dp.RegisterAttached<bool>("IsFocusedCell", typeof(GridViewBase), inherits: true);

        public static bool GetIsFocusedCell(DependencyObject element) => (bool)element.GetValue(IsFocusedCellProperty);

        public static void SetIsFocusedCell(DependencyObject element, bool value) => element.SetValue(IsFocusedCellProperty, value);
    }

    public class TableView : GridViewBase
    {
        public UseLightweightTemplates UseLightweightTemplates { get; set; }

        /// <summary>
        /// The handle of the row under the mouse: the position of the first item, going up from
        /// the element clicked, that is a data context of the control's items.
        /// </summary>
        public int GetRowHandleByMouseEventArgs(MouseEventArgs e)
        {
            var control = DataControl;
            for (var element = e?.OriginalSource as DependencyObject; element != null && control != null; element = ParentOf(element))
            {
                if (element is FrameworkElement frameworkElement && frameworkElement.DataContext != null)
                {
                    var index = control.IndexOfItem(frameworkElement.DataContext);
                    if (index >= 0)
                    {
                        return index;
                    }
                }
            }

            return DataControlBase.InvalidRowHandle;
        }

        private static DependencyObject ParentOf(DependencyObject element)
        {
            return element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
        }
    }

    public class CurrentItemChangedEventArgs : EventArgs
    {
        public CurrentItemChangedEventArgs(object oldItem, object newItem)
        {
            OldItem = oldItem;
            NewItem = newItem;
        }

        public object OldItem { get; }
        public object NewItem { get; }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
    }

    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public class ColumnHeaderClickEventArgs : RoutedEventArgs
    {
        public bool AllowSorting { get; set; } = true;
    }

    public class GridMenuInfo
    {
        public ColumnBase Column { get; set; }
    }

    /// <summary>A grid context menu about to open: its kind, where it was opened, and the items to add to it.</summary>
    public class GridMenuEventArgs : EventArgs
    {
        public GridMenuType? MenuType { get; set; }

        public GridMenuInfo MenuInfo { get; set; }

        public Collection<BarItemLink> Customizations { get; } = new Collection<BarItemLink>();
    }

    /// <summary>Hosts a column header's content.</summary>
    public class HeaderContentControl : ContentControl
    {
    }

    /// <summary>Hosts a cell; run-time cell templates target it.</summary>
    public class CellContentPresenter : Control
    {
        public static readonly DependencyProperty ShowVerticalLinesProperty = Dp.Register(nameof(ShowVerticalLines), typeof(CellContentPresenter), true);
        public static readonly DependencyProperty HasRightSiblingProperty = Dp.Register<bool>(nameof(HasRightSibling), typeof(CellContentPresenter));

        public bool ShowVerticalLines { get => (bool)GetValue(ShowVerticalLinesProperty); set => SetValue(ShowVerticalLinesProperty, value); }
        public bool HasRightSibling { get => (bool)GetValue(HasRightSiblingProperty); set => SetValue(HasRightSiblingProperty, value); }
    }

    /// <summary>The editor part inside a cell template.</summary>
    public class CellEditor : Control
    {
    }
}

namespace DevExpress.Xpf.Grid.Themes
{
    public enum GridRowThemeKeys
    {
        CellContentPresenterTemplate
    }

    /// <summary>{dxgt:GridRowThemeKey ResourceKey=..., ThemeName=...} used as a resource key.</summary>
    public class GridRowThemeKeyExtension : Core.ThemeKeyExtensionBase<GridRowThemeKeys>
    {
    }
}
