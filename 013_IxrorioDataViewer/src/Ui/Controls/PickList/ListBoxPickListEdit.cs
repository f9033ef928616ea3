/*
 * Wraps a DevExpress ListBoxEdit so that it shows the active items of a pick-list definition and
 * keeps the chosen items in step with the bindable SelectedItemsSource. Changing the definition,
 * mapper, localized strings, Nullable or SelectedItemsSource calls Resolve. Once all four required
 * inputs are set, Resolve rebuilds the list and the selection, then refreshes
 * DisplayWhenSelectedItems. User selection flows back through the SelectedIndexChanged handler,
 * which maps the selected view models to PickListItem values and assigns SelectedItemsSource, and
 * that assignment runs Resolve again. A shared flag mutes the handler during these programmatic
 * updates so that the writes do not loop.
 */
using Meldemex.Core.Extensions;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Editors.Validation;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Ui.Controls.PickList.Mappings;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;
using System.Linq;
using System.Windows;
using Meldemex.Core.Localization;
using Ixrorio.DataViewer.Domain.Tracking;

namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    public class ListBoxPickListEdit : ListBoxEdit
    {
        /// <summary>
        /// Each property whose callback calls Resolve rebuilds the list when it changes. Resolve
        /// does nothing until Definition, LocalizedStrings, PickListMapper and SelectedItemsSource
        /// are all set, so the bindings may arrive in any order.
        /// </summary>
        public static readonly DependencyProperty DefinitionProperty = DependencyProperty.Register("Definition", typeof(PickListDefinition), typeof(ListBoxPickListEdit), new UIPropertyMetadata(null, (d, e) => d.As<ListBoxPickListEdit>().Resolve()));
        public static readonly DependencyProperty DisplayWhenSelectedItemsProperty = DependencyProperty.Register("DisplayWhenSelectedItems", typeof(SafeBindableCollection<PickListItemViewModel>), typeof(ListBoxPickListEdit), new UIPropertyMetadata());
        public static readonly DependencyProperty IsDefaultEditorProperty = DependencyProperty.Register("IsDefaultEditor", typeof(bool), typeof(ListBoxPickListEdit));
        public static readonly DependencyProperty LocalizedStringsProperty = DependencyProperty.Register("LocalizedStrings", typeof(ILocalizedStrings), typeof(ListBoxPickListEdit), new UIPropertyMetadata(null, (d, e) => d.As<ListBoxPickListEdit>().Resolve()));
        public static readonly DependencyProperty PickListMapperProperty = DependencyProperty.Register("PickListMapper", typeof(IPickListPropertyMapperFactory), typeof(ListBoxPickListEdit), new UIPropertyMetadata(null, (d, e) => d.As<ListBoxPickListEdit>().Resolve()));
        public static readonly DependencyProperty NullableProperty = DependencyProperty.Register("Nullable", typeof(bool), typeof(ListBoxPickListEdit), new UIPropertyMetadata(false, (d, e) => d.As<ListBoxPickListEdit>().Resolve()));
        public static readonly DependencyProperty SelectedItemsSourceProperty = DependencyProperty.Register("SelectedItemsSource", typeof(System.Collections.Generic.IEnumerable<PickListItem>), typeof(ListBoxPickListEdit), new UIPropertyMetadata(null, (d, e) => d.As<ListBoxPickListEdit>().Resolve()));

        /// <summary>
        /// Registering here makes sure the editor and settings pairing exists before the first
        /// instance is created; the settings class also registers itself in its own static
        /// constructor.
        /// </summary>
        static ListBoxPickListEdit()
        {
            ListBoxPickListEditSettings.RegisterCustomEdit();
        }

        public ListBoxPickListEdit()
        {
            SelectedIndexChanged += ListBoxPickListEditSelectedIndexChanged;
            // Lets focus leave the editor even when its value fails validation.
            InvalidValueBehavior = InvalidValueBehavior.AllowLeaveEditor;
        }

        ~ListBoxPickListEdit()
        {
            SelectedIndexChanged -= ListBoxPickListEditSelectedIndexChanged;
        }

        public PickListDefinition Definition
        {
            get { return GetValue(DefinitionProperty).As<PickListDefinition>(); }
            set
            {
                SetValue(DefinitionProperty, value);
            }
        }

        public SafeBindableCollection<PickListItemViewModel> DisplayWhenSelectedItems
        {
            get { return GetValue(DisplayWhenSelectedItemsProperty).As<SafeBindableCollection<PickListItemViewModel>>(); }
            set { SetValue(DisplayWhenSelectedItemsProperty, value); }
        }

        public bool IsDefaultEditor
        {
            get { return (bool)(GetValue(IsDefaultEditorProperty)); }
            set { SetValue(IsDefaultEditorProperty, value); }
        }

        public ILocalizedStrings LocalizedStrings
        {
            get { return GetValue(LocalizedStringsProperty).As<ILocalizedStrings>(); }
            set { SetValue(LocalizedStringsProperty, value); }
        }

        public IPickListPropertyMapperFactory PickListMapper
        {
            get { return GetValue(PickListMapperProperty).As<IPickListPropertyMapperFactory>(); }
            set { SetValue(PickListMapperProperty, value); }
        }

        public bool Nullable
        {
            get { return (bool)(GetValue(NullableProperty)); }
            set { SetValue(NullableProperty, value); }
        }

        public System.Collections.Generic.IEnumerable<PickListItem> SelectedItemsSource
        {
            get { return GetValue(SelectedItemsSourceProperty).As<System.Collections.Generic.IEnumerable<PickListItem>>(); }
            set { SetValue(SelectedItemsSourceProperty, value); }
        }

        public void CheckedCommand(PickListItemViewModel item)
        {
        }

        /// <summary>
        /// The handler ignores its sender and arguments, so passing nulls replays a selection
        /// change from code. It still does nothing while suppression is on or Definition is null.
        /// </summary>
        public void RaiseSelectedIndexChanged()
        {
            ListBoxPickListEditSelectedIndexChanged(null, null);
        }

        public void Resolve()
        {
            if (PickListMapper.IsNull() || SelectedItemsSource.IsNull() || Definition.IsNull() || LocalizedStrings.IsNull())
                return;

            // The previous flag value is restored rather than cleared, so a Resolve run from
            // inside a suppressed update keeps the outer suppression in place. Assigning
            // ItemsSource, EditValue and the selection below raises selection events that would
            // otherwise write back into SelectedItemsSource and re-enter Resolve.
            var wasSuppressed = _doNotFireSelectedChangedEvent;
            _doNotFireSelectedChangedEvent = true;
            try
            {
                StyleSettings = new ListBoxPickListStyleSettings();
                // Clearing the value drops the old selection before the items are replaced.
                EditValue = null;

                var items = Definition.GetActiveItems(false).ToArray();
                // For single-select nullable lists, the definition's default item is prepended as
                // an empty choice unless an item with an empty key is already present. For
                // example, active items [A, B] become [Default, A, B].
                if (Nullable && Definition.CanIncludeDefaultItem)
                {
                    if (items.All(x => x.Key != string.Empty))
                    {
                        if (!Definition.AllowMultiSelect)
                            items = items.Prepend(Definition.DefaultValueItem).ToArray();
                    }
                }
                if (Definition.AllowMultiSelect)
                {
                    // Both the available items and the current selection are mapped to list-box
                    // view models and given the definition's read and edit styles.
                    var sourceItems = items.Select(PickListMapper.Map<PickListItem, MultiPickListListBoxItemViewModel>).Select(SetReadAndEditStyle).ToList();
                    var selectedItems = SelectedItemsSource.Select(PickListMapper.Map<PickListItem, MultiPickListListBoxItemViewModel>).Select(SetReadAndEditStyle).ToList();

                    // When the selection holds the OTHER entry, its display text is copied onto
                    // the OTHER entry in the list, so the list shows the text carried by the
                    // selected value.
                    var otherItem = selectedItems.Find(i => string.Equals("OTHER", i.Key));
                    if (null != otherItem)
                    {
                        var displayItem = sourceItems.Find(i => string.Equals("OTHER", i.Key));
                        if (null != displayItem)
                        {
                            displayItem.Display = otherItem.Display;
                        }
                    }

                    ItemsSource = sourceItems;
                    EditValue = selectedItems;
                    // SelectedItems is cleared before it is refilled so that entries from the
                    // previous list do not stay selected.
                    SelectedItems.Clear();
                    foreach (var selectedItem in selectedItems)
                    {
                        SelectedItems.Add(selectedItem);
                    }
                }
                else
                {
                    var sourceItems = items.Select(PickListMapper.Map<PickListItem, SinglePickListItemViewModel>).Select(SetReadAndEditStyle).ToList();
                    // Single-select mode uses only the first entry of SelectedItemsSource; an
                    // empty source leaves SelectedItem null.
                    var selectedItem = SelectedItemsSource.Select(PickListMapper.Map<PickListItem, SinglePickListItemViewModel>).Select(SetReadAndEditStyle).FirstOrDefault();

                    if (null != selectedItem && string.Equals("OTHER", selectedItem.Key))
                    {
                        var displayItem = sourceItems.Find(i => string.Equals("OTHER", i.Key));
                        if (null != displayItem)
                        {
                            displayItem.Display = selectedItem.Display;
                        }
                    }

                    ItemsSource = sourceItems;

                    SelectedItem = selectedItem;
                }
            }
            finally
            {
                _doNotFireSelectedChangedEvent = wasSuppressed;
            }

            // This runs after the flag is restored and only when the guard above passed, so
            // Definition and PickListMapper are non-null here.
            SetDisplayWhenSelectedItems();
        }

        /// <summary>
        /// Writes the user's selection back to SelectedItemsSource as PickListItem values.
        /// Assigning that property triggers Resolve, which rebuilds the list from it.
        /// </summary>
        private void ListBoxPickListEditSelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            if (Definition == null)
                return;

            if (_doNotFireSelectedChangedEvent)
                return;

            // In single-select mode an empty selection is not written back, so clearing the
            // selection leaves the bound value unchanged.
            if (!Definition.AllowMultiSelect && !SelectedItems.Any())
                return;


            if (Definition.AllowMultiSelect)
            {
                try
                {
                    // The flag stays on while the Resolve caused by this assignment runs, so
                    // selection events raised by that rebuild are ignored. Afterwards it is reset
                    // to false rather than to its earlier value.
                    _doNotFireSelectedChangedEvent = true;
                    SelectedItemsSource = SelectedItems.Select(i => PickListMapper.Map<MultiPickListListBoxItemViewModel, PickListItem>(i.As<MultiPickListListBoxItemViewModel>())).ToArray();
                }
                finally
                {
                    _doNotFireSelectedChangedEvent = false;
                }
            }
            else
            {
                // No suppression is set here because the Resolve triggered by this assignment
                // suppresses its own selection events.
                SelectedItemsSource = SelectedItems.Select(i => PickListMapper.Map<SinglePickListItemViewModel, PickListItem>(i.As<SinglePickListItemViewModel>())).ToArray();
            }
        }

        /// <summary>
        /// Set only while ManuallyUpdateDefinition or the multi-select handler assigns SelectedItemsSource, so selection events
        /// raised by the resulting Resolve are not written back again.
        /// </summary>
        private bool _doNotFireSelectedChangedEvent;
        /// <summary>
        /// Rebuilds DisplayWhenSelectedItems from SelectedItemsSource, using the view model type
        /// that matches the selection mode. The collection is created on first use; after that the
        /// same object is cleared and refilled, so anything bound to it sees the new contents.
        /// </summary>
        private void SetDisplayWhenSelectedItems()
        {
            if (DisplayWhenSelectedItems.IsNull())
            {
                DisplayWhenSelectedItems = new SafeBindableCollection<PickListItemViewModel>();
            }

            DisplayWhenSelectedItems.Clear();
            if (Definition.AllowMultiSelect)
            {
                DisplayWhenSelectedItems
                    .AddRange(
                        SelectedItemsSource
                            .Select(PickListMapper.Map<PickListItem, MultiPickListListBoxItemViewModel>)
                            .Select(SetReadAndEditStyle)
                            .ToList());
            }
            else
            {
                DisplayWhenSelectedItems
                    .AddRange(
                        SelectedItemsSource
                            .Select(PickListMapper.Map<PickListItem, SinglePickListItemViewModel>)
                            .Select(SetReadAndEditStyle)
                            .ToList());
            }
        }


        /// <summary>
        /// Replaces the selection from outside the list by mapping the given view models back to
        /// PickListItem values. The assignment triggers Resolve, which rebuilds the list while the
        /// suppression flag is on.
        /// </summary>
        public void ManuallyUpdateDefinition(System.Collections.Generic.IEnumerable<PickListItemViewModel> items)
        {
            try
            {
                _doNotFireSelectedChangedEvent = true;

                if (Definition.AllowMultiSelect)
                {
                    SelectedItemsSource = items.Select(i => PickListMapper.Map<MultiPickListItemViewModel, PickListItem>(i.As<MultiPickListItemViewModel>()));
                }
                else
                {
                    SelectedItemsSource = items.Select(i => PickListMapper.Map<SinglePickListItemViewModel, PickListItem>(i.As<SinglePickListItemViewModel>()));
                }
            }
            finally
            {
                _doNotFireSelectedChangedEvent = false;
            }           
        }

        /// <summary>
        /// Copies the definition's read and edit styles onto the view model and returns the same
        /// instance so it can sit in a Select chain.
        /// </summary>
        private T SetReadAndEditStyle<T>(T pickListItem) where T : PickListItemViewModel
        {
            pickListItem.ReadStyle = Definition.ReadStyle;
            pickListItem.EditStyle = Definition.EditStyle;

            return pickListItem;
        }
    }

    public class ListBoxPickListEditSettings : ListBoxEditSettings
    {
        /// <summary>
        /// AssignToEditCore pushes the value set on these settings to each editor it is applied to.
        /// </summary>
        public static readonly DependencyProperty IsDefaultEditorProperty = DependencyProperty.Register("IsDefaultEditor", typeof(bool), typeof(ListBoxPickListEditSettings));

        static ListBoxPickListEditSettings()
        {
            RegisterCustomEdit();
        }

        /// <summary>
        /// Pairs the editor with this settings class in the default DevExpress provider, with a
        /// factory for each. Both static constructors call this.
        /// </summary>
        public static void RegisterCustomEdit()
        {
            EditorSettingsProvider.Default.RegisterUserEditor(typeof(ListBoxPickListEdit), typeof(ListBoxPickListEditSettings), () => new ListBoxPickListEdit(), () => new ListBoxPickListEditSettings());
        }

        public bool IsDefaultEditor
        {
            get { return (bool)GetValue(IsDefaultEditorProperty); }
            set { SetValue(IsDefaultEditorProperty, value); }
        }

        protected override void AssignToEditCore(IBaseEdit edit)
        {
            base.AssignToEditCore(edit);
            // Settings applied to any other editor type get only the base ListBoxEdit assignments.
            var editor = edit as ListBoxPickListEdit;
            if (editor.IsNull())
                return;

            SetValueFromSettings(IsDefaultEditorProperty, () => editor.IsDefaultEditor = IsDefaultEditor);
        }
    }
}
