/*
 * A WPF control that turns a list of picked items and a pick-list definition into two view-model
 * lists: every active choice (ItemsSource) and the current selection (SelectedItems). The four
 * input properties (SelectedItemsSource, Definition, PickListMapper, LocalizedStrings) each call
 * Resolve when they change. Resolve waits until all four are set, then builds SelectedItems from
 * SelectedItemsSource. It subscribes to SelectedItems so every later change is mapped back into
 * SelectedItemsSource, and then calls GetDefinitionItems, which reuses the selected instances
 * inside ItemsSource. User picks arrive through SelectedItem and CheckedCommand, and free text for
 * the "OTHER" entry arrives through OtherTextChanged and ClearOtherCommand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Meldemex.Core.Extensions;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Controls.PickList.Mappings;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;
using SelectionChangedEventArgs = DevExpress.Xpf.Grid.SelectionChangedEventArgs;

namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    public class PickListControl : Control
    {
        #region Dependency Properties

        /// <summary>
        /// Each of the four input properties runs Resolve on every change, but Resolve builds the
        /// lists only once, so setting a new value after that has no effect on ItemsSource or
        /// SelectedItems.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsSourceProperty
            = DependencyProperty.Register(
                "SelectedItemsSource",
                typeof (IEnumerable<PickListItem>),
                typeof (PickListControl),
                new UIPropertyMetadata(
                    null,
                    delegate(DependencyObject d, DependencyPropertyChangedEventArgs e) { d.As<PickListControl>().Resolve(); }));

        public IEnumerable<PickListItem> SelectedItemsSource
        {
            get { return this.GetValue(SelectedItemsSourceProperty).As<IEnumerable<PickListItem>>(); }
            set { this.SetValue(SelectedItemsSourceProperty, value); }
        }

        public static readonly DependencyProperty DefinitionProperty
            = DependencyProperty.Register(
                "Definition",
                typeof (PickListDefinition),
                typeof (PickListControl),
                new UIPropertyMetadata(
                    null,
                    delegate(DependencyObject d, DependencyPropertyChangedEventArgs e) { d.As<PickListControl>().Resolve(); }));

        public PickListDefinition Definition
        {
            get { return this.GetValue(DefinitionProperty).As<PickListDefinition>(); }
            set { this.SetValue(DefinitionProperty, value); }
        }

        public static readonly DependencyProperty PickListMapperProperty
            = DependencyProperty.Register(
                "PickListMapper",
                typeof (IPickListPropertyMapperFactory),
                typeof (PickListControl),
                new UIPropertyMetadata(
                    null,
                    delegate(DependencyObject d, DependencyPropertyChangedEventArgs e) { d.As<PickListControl>().Resolve(); }));

        public IPickListPropertyMapperFactory PickListMapper
        {
            get { return this.GetValue(PickListMapperProperty).As<IPickListPropertyMapperFactory>(); }
            set { this.SetValue(PickListMapperProperty, value); }
        }

        public static readonly DependencyProperty LocalizedStringsProperty
            = DependencyProperty.Register(
                "LocalizedStrings",
                typeof (Meldemex.Core.Localization.ILocalizedStrings),
                typeof (PickListControl),
                new UIPropertyMetadata(
                    null,
                    delegate(DependencyObject d, DependencyPropertyChangedEventArgs e) { d.As<PickListControl>().Resolve(); }));

        public Meldemex.Core.Localization.ILocalizedStrings LocalizedStrings
        {
            get { return this.GetValue(LocalizedStringsProperty).As<Meldemex.Core.Localization.ILocalizedStrings>(); }
            set { this.SetValue(LocalizedStringsProperty, value); }
        }

        /// <summary>
        /// Defaults to -1 for no row. Only the single-select paths write it, as a position in
        /// ItemsSource.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty
            = DependencyProperty.Register(
                "SelectedIndex",
                typeof (int),
                typeof (PickListControl),
                new UIPropertyMetadata(-1));

        public int SelectedIndex
        {
            get { return (int)this.GetValue(SelectedIndexProperty); }
            set { this.SetValue(SelectedIndexProperty, value); }
        }

        /// <summary>
        /// Written by Resolve from Definition.AllowMultiSelect. The methods below read
        /// Definition.AllowMultiSelect, not this property.
        /// </summary>
        public static readonly DependencyProperty AllowMultiSelectProperty
            = DependencyProperty.Register(
                "AllowMultiSelect",
                typeof (bool),
                typeof (PickListControl),
                new UIPropertyMetadata(false));

        public bool AllowMultiSelect
        {
            get { return (bool)this.GetValue(AllowMultiSelectProperty); }
            set { this.SetValue(AllowMultiSelectProperty, value); }
        }

        /// <summary>
        /// Every active definition item in definition order, built by GetDefinitionItems. A
        /// non-null value means the list is already loaded and is never rebuilt.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty
            = DependencyProperty.Register(
                "ItemsSource",
                typeof (DataViewerBindableCollection<PickListItemViewModel>),
                typeof (PickListControl),
                new UIPropertyMetadata(null));

        public DataViewerBindableCollection<PickListItemViewModel> ItemsSource
        {
            get { return this.GetValue(ItemsSourceProperty).As<DataViewerBindableCollection<PickListItemViewModel>>(); }
            set { this.SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Selected view models, created by Resolve and kept ordered by Order through AddSorted.
        /// Its CollectionChanged handler rewrites SelectedItemsSource.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty
            = DependencyProperty.Register(
                "SelectedItems",
                typeof (DataViewerBindableCollection<PickListItemViewModel>),
                typeof (PickListControl),
                new UIPropertyMetadata(null));

        public DataViewerBindableCollection<PickListItemViewModel> SelectedItems
        {
            get { return this.GetValue(SelectedItemsProperty).As<DataViewerBindableCollection<PickListItemViewModel>>(); }
            set { this.SetValue(SelectedItemsProperty, value); }
        }

        /// <summary>
        /// Acts as an input rather than a stored selection: each new value is handled by
        /// SelectedItemPropertyChanged, and multi-select items reset it to null at once.
        /// </summary>
        public PickListItemViewModel SelectedItem
        {
            get { return this.GetValue(SelectedItemProperty) as PickListItemViewModel; }
            set { this.SetValue(SelectedItemProperty, value); }
        }

        public static readonly DependencyProperty SelectedItemProperty
            = DependencyProperty.Register(
                "SelectedItem",
                typeof (PickListItemViewModel),
                typeof (PickListControl),
                new UIPropertyMetadata(null, SelectedItemPropertyChanged));

        /// <summary>
        /// Multi-select trace: clicking an unselected item flips IsSelected to true, CheckedCommand
        /// adds it, and SelectedItem goes back to null so the same row can be clicked again.
        /// Single-select trace: the selection is emptied, the item becomes the only entry, and
        /// SelectedIndex follows it.
        /// </summary>
        private static void SelectedItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Setup
            var control = d.As<PickListControl>();
            if (control.IsNull())
            {
                return;
            }

            var item = e.NewValue.As<PickListItemViewModel>();
            if (item.IsNull())
            {
                return;
            }

            // OTHER is never picked by a click; its place in SelectedItems depends on its text,
            // through OtherTextChanged.
            if (item.Key.Equals("OTHER"))
            {
                return;
            }

            if (item is MultiPickListItemViewModel)
            {
                item.IsSelected = !item.IsSelected;
                control.CheckedCommand(item);
                // Setting null re-enters this handler with a null NewValue, which returns at the
                // null check above.
                control.SelectedItem = null;
            }
            else
            {
                //  Clear the OTHER
                var other = control.SelectedItems.FirstOrDefault(i => i.Key.Equals("OTHER"));
                if (other.IsNotNull())
                {
                    other.Display = string.Empty;
                }

                // Set Only One Item
                control.SelectedItems.Clear();
                item.IsSelected = true;
                control.CheckedCommand(item);

                // IndexOf gives -1 if the item is not one of the ItemsSource instances.
                control.SelectedIndex = control.ItemsSource.IndexOf(item);
            }
        }

        #endregion

        #region Constructors

        static PickListControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (PickListControl), new FrameworkPropertyMetadata(typeof (PickListControl)));
        }

        #endregion

        #region Logic

        /// <summary>
        /// Keeps SelectedItems in step with item.IsSelected: a selected item is added through
        /// AddSorted keyed on Order, and a deselected one is removed. Removing an item that is not
        /// in the list leaves the list unchanged. Each real change fires the CollectionChanged
        /// handler set up in Resolve, which writes SelectedItemsSource.
        /// </summary>
        public void CheckedCommand(PickListItemViewModel item)
        {
            if (item.IsNull())
            {
                return;
            }

            if (item.IsSelected)
            {
                SelectedItems.AddSorted(item, x => x.Order);
            }
            else
            {
                SelectedItems.Remove(item);
            }
        }

        /// <summary>
        /// OTHER joins SelectedItems only when it has text and no OTHER entry is already there.
        /// With an empty text it is removed. A null Display would throw on Length.
        /// </summary>
        public void OtherTextChanged(PickListItemViewModel item)
        {
            if (item.IsNull())
            {
                return;
            }

            // If there is text then ...
            if (item.Display.Length > 0)
            {
                // And The OTHER Single column is not yet selected
                if (!SelectedItems.Any(i => i.Key.Equals("OTHER")))
                {
                    // clear SelectedItems and then added the item
                    if (!Definition.AllowMultiSelect)
                    {
                        SelectedItems.Clear();
                    }
                    SelectedItems.AddSorted(item, x => x.Order);
                    // Returning here skips the empty-text removal below, which would not match
                    // anyway.
                    return;
                }
            }

            // If there is not text clear it
            if (item.Display.Length == 0)
            {
                SelectedItems.Remove(item);
            }
        }

        /// <summary>
        /// Only the text is emptied. The entry stays in SelectedItems until OtherTextChanged is
        /// called with the empty text.
        /// </summary>
        public void ClearOtherCommand()
        {
            var item = SelectedItems.FirstOrDefault(i => i.Key.Equals("OTHER"));
            if (item.IsNotNull())
            {
                item.Display = string.Empty;
            }
        }

        /// <summary>
        /// Builds ItemsSource from Definition.GetActiveItems(false), mapped to multi or single view
        /// models by Definition.AllowMultiSelect. It needs Definition, PickListMapper and
        /// SelectedItems to be set, which Resolve ensures before it calls this method.
        /// </summary>
        public void GetDefinitionItems()
        {
            // Do Not Reload
            if (ItemsSource.IsNotNull())
            {
                return;
            }

            ItemsSource = new DataViewerBindableCollection<PickListItemViewModel>();
            IEnumerable<PickListItemViewModel> definitionItems;
            if (Definition.AllowMultiSelect)
            {
                definitionItems = Definition.GetActiveItems(false).Select(PickListMapper.Map<PickListItem, MultiPickListItemViewModel>);
            }
            else
            {
                definitionItems = Definition.GetActiveItems(false).Select(PickListMapper.Map<PickListItem, SinglePickListItemViewModel>);
            }

            var index = 0;

            definitionItems.ForEach(
                delegate(PickListItemViewModel x)
                {
                    // Restore the Selected Items
                    var item = SelectedItems.FirstOrDefault(i => x.Key.Equals(i.Key));

                    // If we found the item
                    if (item.IsNotNull())
                    {
                        // Replace the definitionItem with the Selected item
                        // if selected items = cat1, cat2
                        // and definitionItems = {cat1,cat2,cat3}
                        // We will replace cat1 with the cat1 from the selectedItems list
                        // This is so when you bind to the business object selected items
                        // they are correct.
                        x = item;
                    }

                    // Order is the position in definition order. For example, three items get 0, 1
                    // and 2, including any reused selected instance, so AddSorted later keeps the
                    // selection in definition order.
                    x.Order = index++;
                    x.ReadStyle = Definition.ReadStyle;
                    x.EditStyle = Definition.EditStyle;

                    // Added before the skip below so that every definition item appears, whether
                    // selected or not.
                    ItemsSource.Add(x);

                    // Skip if no item was found
                    if (item.IsNull())
                    {
                        return;
                    }

                    // Update OTHER and the selected state
                    if (x.Key.Equals("OTHER"))
                    {
                        x.Display = item.Display;
                    }

                    x.IsSelected = true;
                });

            // Single-select only, and not for OTHER. For example, with selection {cat2} and
            // definition {cat1, cat2, cat3}, the reused cat2 instance sits at index 1. A selected
            // key that is missing from the definition gives -1.
            if ((SelectedItems.Count > 0) &&
                !Definition.AllowMultiSelect &&
                !SelectedItems.First().Key.Equals("OTHER"))
            {
                SetValue(SelectedIndexProperty, ItemsSource.IndexOf(SelectedItems.First()));
            }
        }

        /// <summary>
        /// Entry point from every input property's change callback. It builds SelectedItems first
        /// and ItemsSource second.
        /// </summary>
        public void Resolve()
        {
            // Returns until all four inputs are set. LocalizedStrings is only checked here and not
            // otherwise used in this method.
            if (PickListMapper.IsNull() || SelectedItemsSource.IsNull() || Definition.IsNull() || LocalizedStrings.IsNull())
            {
                return;
            }

            // Do Not Reload
            if (ItemsSource.IsNotNull() ||
                SelectedItems.IsNotNull())
            {
                return;
            }

            // Created before mapping so that GetDefinitionItems can find the selected instances by
            // Key.
            SelectedItems = new DataViewerBindableCollection<PickListItemViewModel>();
            AllowMultiSelect = Definition.AllowMultiSelect;

            IEnumerable<PickListItemViewModel> selectedItems;
            if (Definition.AllowMultiSelect)
            {
                selectedItems = SelectedItemsSource.Select(PickListMapper.Map<PickListItem, MultiPickListItemViewModel>);
            }
            else
            {
                selectedItems = SelectedItemsSource.Select(PickListMapper.Map<PickListItem, SinglePickListItemViewModel>);
            }

            selectedItems.ForEach(
                delegate(PickListItemViewModel x)
                {
                    x.ReadStyle = Definition.ReadStyle;
                    x.EditStyle = Definition.EditStyle;
                    // Every entry from SelectedItemsSource starts as selected.
                    x.IsSelected = true;

                    SelectedItems.Add(x);
                });

            ((ObservableCollection<PickListItemViewModel>)SelectedItems).CollectionChanged += delegate(object o, NotifyCollectionChangedEventArgs e)
            {
                var items = Definition.AllowMultiSelect
                    ? SelectedItems.Select(i => PickListMapper.Map<MultiPickListItemViewModel, PickListItem>(i.As<MultiPickListItemViewModel>()))
                    : SelectedItems.Select(i => PickListMapper.Map<SinglePickListItemViewModel, PickListItem>(i.As<SinglePickListItemViewModel>()));

                SelectedItemsSource = items;
            };

            // Runs last so that definition items whose keys match the selection are replaced by
            // the selected instances.
            GetDefinitionItems();
        }

        #endregion
    }
}
