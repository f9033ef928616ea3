/*
 * Attached properties turn an ItemsControl, typically a Selector, into a drag source and drop
 * target for reordering its own items. Setting IsDragSource or IsDropTarget lazily creates a
 * per-control ListDragDropHelperState and subscribes that state's preview mouse or drag handlers.
 * A mouse press records the item under the pointer. Moving past the system drag threshold starts
 * DoDragDrop under a private data format, while the window shows a floating adorner. Drag enter
 * and drag over compute an insertion index and draw an insertion marker, and drop removes the item
 * and reinserts it at that index. Drops are accepted only inside the same control, for the same
 * object, and when its type fits the item collection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Meldemex.Core.Extensions;

namespace Meldemex.Ui.Core.Controls.ListDragDrop
{
    /// <summary>
    /// Helper for the Drop &amp; Drag feature in ListBoxes.
    /// When IsDragSource is true on a ListBox,
    /// items can be dragged out of the ListBox.
    /// When IsDropTarget is true on a ListBox,
    /// items can be dropped into the ListBox.
    /// DragDropTemplate must be set to control the appearance of the items while dragged.
    /// Drop is only allowed within the same ListBox and with a matching item type.
    /// </summary>
    public class ListDragDropHelper
    {
        /// <summary>
        /// Matches Selector's "no selection" value of SelectedIndex and serves as the default for
        /// CurrentIndex.
        /// </summary>
        private const int unselectedIndex = -1;

        /// <summary>
        /// The change callback calls SetCurrentIndex, so a bound index change also focuses the
        /// selector and moves its selection.
        /// </summary>
        public static readonly DependencyProperty CurrentIndexProperty =
            DependencyProperty.RegisterAttached("CurrentIndex", typeof(int), typeof(ListDragDropHelper),
                new UIPropertyMetadata(unselectedIndex, CurrentIndexChanged));

        /// <summary>
        /// Has no default value. GetDragDropHelperState creates the state on first read and stores
        /// it here.
        /// </summary>
        public static readonly DependencyProperty DragDropHelperStateProperty =
            DependencyProperty.RegisterAttached("DragDropHelperState", typeof(ListDragDropHelperState),
                typeof(ListDragDropHelper));

        public static readonly DependencyProperty DragDropTemplateProperty =
            DependencyProperty.RegisterAttached("DragDropTemplate", typeof(DataTemplate), typeof(ListDragDropHelper),
                new UIPropertyMetadata(null));

        public static readonly DependencyProperty IsDragSourceProperty =
            DependencyProperty.RegisterAttached("IsDragSource", typeof(bool), typeof(ListDragDropHelper),
                new UIPropertyMetadata(false, IsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty =
            DependencyProperty.RegisterAttached("IsDropTarget", typeof(bool), typeof(ListDragDropHelper),
                new UIPropertyMetadata(false, IsDropTargetChanged));

        public static int GetCurrentIndex(DependencyObject obj)
        {
            return (int)obj.GetValue(CurrentIndexProperty);
        }

        public static ListDragDropHelperState GetDragDropHelperState(DependencyObject dependencyObject)
        {
            // Reading and storing on the same object means each control gets one state instance.
            // The delegates removed in the else branches of the changed callbacks therefore match
            // the ones added earlier.
            var helper = (ListDragDropHelperState)dependencyObject.GetValue(DragDropHelperStateProperty);

            if (helper == null)
            {
                helper = new ListDragDropHelperState();
                dependencyObject.SetValue(DragDropHelperStateProperty, helper);
            }

            return helper;
        }

        public static DataTemplate GetDragDropTemplate(DependencyObject obj)
        {
            return (DataTemplate)obj.GetValue(DragDropTemplateProperty);
        }

        public static bool GetIsDragSource(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsDragSourceProperty);
        }

        public static bool GetIsDropTarget(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsDropTargetProperty);
        }

        /// <summary>
        /// For example, a value of 2 focuses the selector and sets SelectedIndex to 2. A value of
        /// -1 only focuses it and leaves the current selection as it is.
        /// </summary>
        public static void SetCurrentIndex(DependencyObject obj, int value)
        {
            SetTargetSelector(obj);
            // Setting the same value again inside CurrentIndexChanged does not re-raise the
            // callback, because WPF calls it only when the value actually changes.
            obj.SetValue(CurrentIndexProperty, value);

            var selector = obj.As<Selector>();

            if (selector == null)
            {
                return;
            }

            selector.Focus();

            if (value != unselectedIndex)
            {
                selector.SelectedIndex = value;
            }
        }

        public static void SetDragDropTemplate(DependencyObject obj, DataTemplate value)
        {
            obj.SetValue(DragDropTemplateProperty, value);
        }

        public static void SetIsDragSource(DependencyObject obj, bool value)
        {
            obj.SetValue(IsDragSourceProperty, value);
        }

        public static void SetIsDropTarget(DependencyObject obj, bool value)
        {
            obj.SetValue(IsDropTargetProperty, value);
        }

        private static void CurrentIndexChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            SetCurrentIndex(obj, (int)e.NewValue);
        }

        private static void IsDragSourceChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // The state is created even for non-ItemsControl objects, but handlers are attached
            // only to ItemsControls.
            var helper = GetDragDropHelperState(obj);

            SetTargetSelector(obj);

            var itemsControl = obj as ItemsControl;

            if (itemsControl != null)
            {
                // Equals compares against the boxed bool, so only a true value subscribes and any
                // other value unsubscribes.
                if (Equals(e.NewValue, true))
                {
                    // Preview events let the helper see the press and moves before the item
                    // containers handle them.
                    itemsControl.PreviewMouseLeftButtonDown += helper.DragSourcePreviewMouseLeftButtonDown;
                    itemsControl.PreviewMouseLeftButtonUp += helper.DragSourcePreviewMouseLeftButtonUp;
                    itemsControl.PreviewMouseMove += helper.DragSourcePreviewMouseMove;
                }
                else
                {
                    itemsControl.PreviewMouseLeftButtonDown -= helper.DragSourcePreviewMouseLeftButtonDown;
                    itemsControl.PreviewMouseLeftButtonUp -= helper.DragSourcePreviewMouseLeftButtonUp;
                    itemsControl.PreviewMouseMove -= helper.DragSourcePreviewMouseMove;
                }
            }
        }

        private static void IsDropTargetChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var helper = GetDragDropHelperState(obj);

            SetTargetSelector(obj);

            var itemsControl = obj as ItemsControl;

            if (itemsControl != null)
            {
                if (Equals(e.NewValue, true))
                {
                    // WPF raises drag events on an element only when AllowDrop is true.
                    itemsControl.AllowDrop = true;
                    itemsControl.PreviewDrop += helper.DropTargetPreviewDrop;
                    itemsControl.PreviewDragEnter += helper.DropTargetPreviewDragEnter;
                    itemsControl.PreviewDragOver += helper.DropTargetPreviewDragOver;
                    itemsControl.PreviewDragLeave += helper.DropTargetPreviewDragLeave;
                }
                else
                {
                    itemsControl.AllowDrop = false;
                    itemsControl.PreviewDrop -= helper.DropTargetPreviewDrop;
                    itemsControl.PreviewDragEnter -= helper.DropTargetPreviewDragEnter;
                    itemsControl.PreviewDragOver -= helper.DropTargetPreviewDragOver;
                    itemsControl.PreviewDragLeave -= helper.DropTargetPreviewDragLeave;
                }
            }
        }

        /// <summary>
        /// Stores null for any object that is not a Selector, which overwrites a previously stored
        /// selector.
        /// </summary>
        private static void SetTargetSelector(DependencyObject dependencyObject)
        {
            var selector = dependencyObject as Selector;

            //this will ensure that the state object is created and available
            var dragDropHelperState = GetDragDropHelperState(dependencyObject);

            //only store selector, not other types of items controls, because methods require selector
            dragDropHelperState.TargetSelector = selector;
        }

        /// <summary>
        ///     Class holding the state for the drag and drop operation.
        /// </summary>
        public class ListDragDropHelperState
        {
            /// <summary>
            /// A private format name means GetData returns null for data from any other drag, so
            /// such drags are ignored by the handlers below.
            /// </summary>
            private readonly DataFormat _format = DataFormats.GetDataFormat("DragDropItemsControl");
            /// <summary>
            /// Its SelectedIndex gates the start and continuation of a drag, and on drop it is set
            /// to the insertion index.
            /// </summary>
            public Selector TargetSelector;
            private ListDraggedAdorner _draggedAdorner;
            private object _draggedData;
            private bool _hasVerticalOrientation;

            /// <summary>
            /// Holds the distance from the source container's top-left corner to the press point,
            /// in window coordinates.
            /// </summary>
            private Vector _initialMouseOffset;
            private Point _initialMousePosition;
            private InsertionAdorner _insertionAdorner;
            /// <summary>
            /// Holds -1 when DecideDropTarget rejects the drop, and otherwise a position from 0 to
            /// the item count.
            /// </summary>
            private int _insertionIndex;
            private bool _isInFirstHalf;

            private FrameworkElement _sourceItemContainer;
            private ItemsControl _sourceItemsControl;
            private FrameworkElement _targetItemContainer;
            private ItemsControl _targetItemsControl;
            private Window _topWindow;

            public void DragSourcePreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
            {
                // Records the press position relative to the top window, so later moves and drag
                // positions are measured in the same space.
                _sourceItemsControl = (ItemsControl)sender;
                var visual = e.OriginalSource as Visual;

                _topWindow = Window.GetWindow(_sourceItemsControl);

                _initialMousePosition = e.GetPosition(_topWindow);
                _sourceItemContainer = _sourceItemsControl.ContainerFromElement(visual) as FrameworkElement;

                if (_sourceItemContainer != null)
                {
                    // The item's data context becomes the dragged object; a press outside any item
                    // container leaves it unchanged.
                    _draggedData = _sourceItemContainer.DataContext;
                }
            }

            public void DragSourcePreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
            {
                // Clearing the dragged data stops a later mouse move from starting a drag after
                // the button is released.
                _draggedData = null;
            }

            public void DragSourcePreviewMouseMove(object sender, MouseEventArgs e)
            {
                if (_draggedData != null)
                {
                    // Only drag when user moved the mouse by a reasonable amount.
                    if (IsMovementBigEnough(_initialMousePosition, e.GetPosition(_topWindow)))
                    {
                        // For example, a press at (120,80) on a container whose top-left is at
                        // (100,60) gives an offset of (20,20).
                        _initialMouseOffset = _initialMousePosition -
                                              _sourceItemContainer.TranslatePoint(new Point(0, 0), _topWindow);

                        var data = new DataObject(_format.Name, _draggedData);
                        // The window-level handlers keep the floating adorner visible anywhere in
                        // the window and report no drop effect there. Over the target, its preview
                        // handlers mark the event handled, so the paired bubbling event does not
                        // reach these handlers.
                        var previousAllowDrop = _topWindow.AllowDrop;
                        _topWindow.AllowDrop = true;
                        _topWindow.DragEnter += TopWindowDragEnter;
                        _topWindow.DragOver += TopWindowDragOver;
                        _topWindow.DragLeave += TopWindowDragLeave;

                        _topWindow.QueryContinueDrag += QueryContinueDrag;

                        // The drag starts only while the selector has a selection.
                        // QueryContinueDrag cancels the drag if that selection is lost.
                        if (TargetSelector.SelectedIndex != unselectedIndex)
                        {
                            // DoDragDrop blocks until the drag ends. Everything after it is
                            // therefore cleanup that runs once, whether the item was dropped or
                            // the drag was cancelled.
                            DragDrop.DoDragDrop(sender as DependencyObject, data, DragDropEffects.Move);
                        }

                        RemoveDraggedAdorner();

                        _topWindow.AllowDrop = previousAllowDrop;
                        _topWindow.DragEnter -= TopWindowDragEnter;
                        _topWindow.DragOver -= TopWindowDragOver;
                        _topWindow.DragLeave -= TopWindowDragLeave;
                        _topWindow.QueryContinueDrag -= QueryContinueDrag;

                        // Without this reset, the next mouse move with the button still down would
                        // start another drag.
                        _draggedData = null;
                    }
                }
            }

            public void DropTargetPreviewDragEnter(object sender, DragEventArgs e)
            {
                _targetItemsControl = (ItemsControl)sender;
                var selector = sender.As<Selector>();
                // Retargets TargetSelector to the control being entered, so the insertion on drop
                // selects within that control.
                TargetSelector = selector;

                var obj = e.Data.GetData(_format.Name);

                // Runs before the adorners are created, so the insertion marker uses the freshly
                // computed container and half.
                DecideDropTarget(e);

                if (obj != null)
                {
                    ShowDraggedAdorner(e.GetPosition(_topWindow));
                    CreateInsertionAdorner();
                }

                e.Handled = true;
            }

            public void DropTargetPreviewDragLeave(object sender, DragEventArgs e)
            {
                // Removes only the insertion marker. The window-level handlers keep showing the
                // dragged adorner outside the list.
                if (e.Data.GetData(_format.Name) != null)
                {
                    RemoveInsertionAdorner();
                }

                e.Handled = true;
            }

            public void DropTargetPreviewDragOver(object sender, DragEventArgs e)
            {
                var obj = e.Data.GetData(_format.Name);

                DecideDropTarget(e);

                if (obj != null)
                {
                    ShowDraggedAdorner(e.GetPosition(_topWindow));
                    UpdateInsertionAdornerPosition();
                }

                e.Handled = true;
            }

            /// <summary>
            /// For example, dragging A to just after C in the list [A,B,C,D] gives an insertion
            /// index of 3. Removing A from index 0 shifts the later items, so the index drops to 2
            /// and the result is [B,C,A,D].
            /// </summary>
            public void DropTargetPreviewDrop(object sender, DragEventArgs e)
            {
                var obj = e.Data.GetData(_format.Name);
                var removeIndex = -1;

                if (obj != null)
                {
                    // The item is taken out of the source before insertion only when the effects
                    // include Move.
                    if ((e.Effects & DragDropEffects.Move) != 0)
                    {
                        removeIndex = RemoveItemFromItemsControl(_sourceItemsControl, obj);
                    }

                    // Adjusts only when both sides are the same control and the removed position
                    // lies before the insertion point. A removal after that point does not shift
                    // it.
                    if (removeIndex != -1 && _sourceItemsControl == _targetItemsControl && removeIndex < _insertionIndex)
                    {
                        _insertionIndex--;
                    }

                    InsertItemInItemsControl(_targetItemsControl, obj, _insertionIndex);
                    RemoveDraggedAdorner();
                    RemoveInsertionAdorner();
                }

                e.Handled = true;
            }

            private static bool HasVerticalOrientation(FrameworkElement itemContainer)
            {
                // Starts from vertical, which is the result for a null container or a parent that
                // is neither a StackPanel nor a WrapPanel.
                var verticalOrientation = true;

                if (itemContainer != null)
                {
                    var panel = VisualTreeHelper.GetParent(itemContainer) as Panel;
                    StackPanel stackPanel;

                    if ((stackPanel = panel as StackPanel) != null)
                    {
                        verticalOrientation = stackPanel.Orientation == Orientation.Vertical;
                    }
                    else
                    {
                        WrapPanel wrapPanel;

                        if ((wrapPanel = panel as WrapPanel) != null)
                        {
                            verticalOrientation = wrapPanel.Orientation == Orientation.Vertical;
                        }
                    }
                }

                return verticalOrientation;
            }

            private static bool IsInFirstHalf(FrameworkElement container, Point clickedPoint,
                bool hasVerticalOrientation)
            {
                if (!hasVerticalOrientation)
                {
                    // For example, in a horizontal panel a 60-wide container with the point at X
                    // 35 is in the second half, because 35 is not below 30.
                    return clickedPoint.X < container.ActualWidth / 2;
                }

                return clickedPoint.Y < container.ActualHeight / 2;
            }

            /// <summary>
            ///     Removes the item from its source collection.
            /// </summary>
            /// <returns>
            ///     index of removed item or ­-1 when item did not exist in the source
            ///     collection.
            /// </returns>
            private static int RemoveItemFromItemsControl(ItemsControl itemsControl, object itemToRemove)
            {
                var removeIndex = -1;

                if (itemToRemove != null)
                {
                    // IndexOf returns the first matching item, so with duplicates the earliest
                    // match is the one removed.
                    removeIndex = itemsControl.Items.IndexOf(itemToRemove);
                    if (removeIndex != -1)
                    {
                        var itemsSource = itemsControl.ItemsSource;
                        if (itemsSource == null)
                        {
                            itemsControl.Items.RemoveAt(removeIndex);
                        }
                        else if (itemsSource is IList)
                        {
                            ((IList)itemsSource).RemoveAt(removeIndex);
                        }
                        else
                        {
                            var type = itemsSource.GetType();
                            // GetInterface looks up the interface by its generic type name, so any
                            // IList<T> implementation matches whatever T is.
                            if (type.GetInterface("IList`1") != null)
                            {
                                type.GetMethod("RemoveAt").Invoke(itemsSource, new object[] { removeIndex });
                            }
                        }
                    }
                }

                return removeIndex;
            }

            private void CreateInsertionAdorner()
            {
                // No marker is created when there is no target container, such as for an empty
                // list or a rejected drop.
                if (_targetItemContainer != null)
                {
                    var layer = AdornerLayer.GetAdornerLayer(_targetItemContainer);
                    _insertionAdorner = new InsertionAdorner(_hasVerticalOrientation, _isInFirstHalf,
                        _targetItemContainer, layer);
                }
            }

            private void DecideDropTarget(DragEventArgs e)
            {
                // Because drops require the target to equal the source control, both sides use the
                // same state instance, and its source fields were set by this control's mouse
                // press.
                var totalItemCount = _targetItemsControl.Items.Count;
                var obj = e.Data.GetData(_format.Name);
                var proposedDropTarget = IsDropDataTypeAllowed(obj) &&
                                         _targetItemsControl.Equals(_sourceItemsControl) &&
                                         ReferenceEquals(obj, _draggedData);

                if (proposedDropTarget)
                {
                    // Find the DraggedItem around the current mouse position.
                    // The closest DraggedItem to the mouse marks the drop position.
                    if (totalItemCount > 0)
                    {
                        // Orientation is taken from the first item's container and applied to the
                        // whole list.
                        _hasVerticalOrientation =
                            HasVerticalOrientation(
                            _targetItemsControl.ItemContainerGenerator.ContainerFromIndex(0) as FrameworkElement);

                        // OriginalSource is the element under the pointer. ContainerFromElement
                        // maps it to its item container, or to null over empty panel space.
                        _targetItemContainer = _targetItemsControl.ContainerFromElement((DependencyObject)e.OriginalSource) as FrameworkElement;
                        if (_targetItemContainer != null)
                        {
                            var positionRelativeToItem = e.GetPosition(_targetItemContainer);
                            _isInFirstHalf = IsInFirstHalf(_targetItemContainer, positionRelativeToItem,
                                _hasVerticalOrientation);

                            // For example, the pointer in the second half of the item at index 2
                            // gives an insertion index of 3.
                            _insertionIndex =
                                _targetItemsControl.ItemContainerGenerator.IndexFromContainer(_targetItemContainer);
                            //determine insertion and target container
                            if (!_isInFirstHalf)
                            {
                                // The DraggedOverItem is in the second half,
                                // so indicate insertion after it.
                                _insertionIndex++;
                            }
                        }
                        //completely empty, available space on panel
                        else
                        {
                            // Over empty space in a list of 5 items, the marker goes after
                            // container 4 and the insertion index becomes 5, which appends the
                            // item.
                            _targetItemContainer =
                                _targetItemsControl.ItemContainerGenerator.ContainerFromIndex(totalItemCount - 1) as
                                    FrameworkElement;
                            _isInFirstHalf = false;
                            _insertionIndex = totalItemCount;
                        }
                    }
                    else
                    {
                        // For an empty list the item is inserted at 0, and no insertion marker is
                        // drawn.
                        _targetItemContainer = null;
                        _insertionIndex = 0;
                    }
                }
                else
                {
                    _targetItemContainer = null;
                    _insertionIndex = -1;
                    // A None effect makes the drag cursor show that no drop is possible here.
                    e.Effects = DragDropEffects.None;
                }
            }

            private void InsertItemInItemsControl(ItemsControl itemsControl, object itemToInsert, int insertionIndex)
            {
                if (itemToInsert != null)
                {
                    // Uses the same three storage cases as RemoveItemFromItemsControl, so the
                    // removal and insertion act on the same collection.
                    var itemsSource = itemsControl.ItemsSource;

                    if (itemsSource == null)
                    {
                        itemsControl.Items.Insert(insertionIndex, itemToInsert);
                    }
                    else if (itemsSource is IList)
                    {
                        ((IList)itemsSource).Insert(insertionIndex, itemToInsert);
                    }
                    else
                    {
                        var type = itemsSource.GetType();

                        if (type.GetInterface("IList`1") != null)
                        {
                            type.GetMethod("Insert").Invoke(itemsSource, new[] { insertionIndex, itemToInsert });
                        }
                    }

                    if (TargetSelector.IsNotNull())
                    {
                        // Selecting the inserted index keeps SelectedIndex valid, which the next
                        // drag's start check depends on.
                        TargetSelector.SelectedIndex = insertionIndex;
                    }
                }
            }

            /// <summary>
            /// For example, an ObservableCollection&lt;string&gt; accepts a string and rejects an
            /// int. A non-generic ArrayList accepts anything, and so does a control with no
            /// ItemsSource, whose Items are used directly.
            /// </summary>
            private bool IsDropDataTypeAllowed(object draggedItem)
            {
                bool isDropDataTypeAllowed;
                var itemsControlDataSource = _targetItemsControl.ItemsSource;

                if (draggedItem != null)
                {
                    if (itemsControlDataSource != null)
                    {
                        var draggedType = draggedItem.GetType();
                        var collectionType = itemsControlDataSource.GetType();
                        var type = collectionType.GetInterface("IList`1");

                        if (type != null)
                        {
                            // The element type T of IList<T> must be assignable from the dragged
                            // object's runtime type.
                            isDropDataTypeAllowed =
                                type.GetGenericArguments()[0].IsAssignableFrom(draggedType);
                        }
                        else if (typeof(IList).IsAssignableFrom(collectionType))
                        {
                            isDropDataTypeAllowed = true;
                        }
                        else
                        {
                            isDropDataTypeAllowed = false;
                        }
                    }
                    else
                    {
                        isDropDataTypeAllowed = true;
                    }
                }
                else
                {
                    isDropDataTypeAllowed = false;
                }

                return isDropDataTypeAllowed;
            }

            private bool IsMovementBigEnough(Point initialMousePosition, Point currentPosition)
            {
                // Movement on either axis that reaches the system minimum drag distance is enough
                // to start the drag.
                return Math.Abs(currentPosition.X - initialMousePosition.X) >= SystemParameters.MinimumHorizontalDragDistance
                    ||
                    Math.Abs(currentPosition.Y - initialMousePosition.Y) >= SystemParameters.MinimumVerticalDragDistance;
            }

            /// <summary>
            /// WPF calls this repeatedly during the drag, so losing the selection at any point
            /// cancels it.
            /// </summary>
            private void QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
            {
                if (TargetSelector.SelectedIndex == unselectedIndex)
                {
                    e.Action = DragAction.Cancel;
                }
            }

            private void RemoveDraggedAdorner()
            {
                if (_draggedAdorner != null)
                {
                    _draggedAdorner.Detach();
                    _draggedAdorner = null;
                }
            }

            private void RemoveInsertionAdorner()
            {
                if (_insertionAdorner != null)
                {
                    _insertionAdorner.Detach();
                    _insertionAdorner = null;
                }
            }

            private void ShowDraggedAdorner(Point currentPosition)
            {
                // The adorner is built once per drag from the source control's DragDropTemplate
                // and reused until it is removed.
                if (_draggedAdorner == null)
                {
                    var layer = AdornerLayer.GetAdornerLayer(_sourceItemsControl);
                    _draggedAdorner = new ListDraggedAdorner(_draggedData,
                        GetDragDropTemplate(_sourceItemsControl), _sourceItemContainer, layer);
                }

                // For example, with a press at (120,80), an offset of (20,20) and the pointer now
                // at (150,130), the position becomes (50,70).
                _draggedAdorner.SetPosition(currentPosition.X - _initialMousePosition.X + _initialMouseOffset.X,
                    currentPosition.Y - _initialMousePosition.Y + _initialMouseOffset.Y);
            }

            private void TopWindowDragEnter(object sender, DragEventArgs e)
            {
                ShowDraggedAdorner(e.GetPosition(_topWindow));
                // A None effect over the rest of the window means a drop there is not accepted.
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }

            private void TopWindowDragLeave(object sender, DragEventArgs e)
            {
                // The floating image is removed when the pointer leaves the window, and is rebuilt
                // on the next enter or over.
                RemoveDraggedAdorner();
                e.Handled = true;
            }

            private void TopWindowDragOver(object sender, DragEventArgs e)
            {
                ShowDraggedAdorner(e.GetPosition(_topWindow));
                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }

            private void UpdateInsertionAdornerPosition()
            {
                if (_insertionAdorner != null)
                {
                    // Only the half flag changes here. The marker stays attached to the container
                    // it was created with in CreateInsertionAdorner, and InvalidateVisual redraws
                    // it.
                    _insertionAdorner.IsInFirstHalf = _isInFirstHalf;
                    _insertionAdorner.InvalidateVisual();
                }
            }
        }
    }
}
