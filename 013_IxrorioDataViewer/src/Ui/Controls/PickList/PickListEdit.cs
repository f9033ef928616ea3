/*
 * A DevExpress combo box that turns a pick-list definition and a set of selected pick-list items
 * into single- or multi-select view-model items, and writes the user's choices back as pick-list
 * items. Five of its dependency properties call Resolve when they change. Resolve waits until the
 * mapper, selection, definition and localized strings are all set, then rebuilds the style
 * settings, item list and selection. A shared flag silences the selection handler during such
 * rebuilds, so only user-driven changes flow back into SelectedItemsSource, which in turn triggers
 * another Resolve.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Validation;
using Ixrorio.Core.PickLists;
using Ixrorio.DataViewer.Domain.Tracking;
using Ixrorio.DataViewer.Ui.Controls.PickList.Mappings;
using Ixrorio.DataViewer.Ui.Controls.PickList.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    public class PickListEdit : ComboBoxEdit
    {
        #region Public Fields

        /// <summary>
        /// Registered in the static constructor. Definition, LocalizedStrings, PickListMapper,
        /// Nullable and SelectedItemsSource have change callbacks that call Resolve; the other two
        /// have none.
        /// </summary>
        public static readonly DependencyProperty DefinitionProperty;
        public static readonly DependencyProperty DisplayWhenSelectedItemsProperty;
        public static readonly DependencyProperty IsDefaultEditorProperty;
        public static readonly DependencyProperty LocalizedStringsProperty;
        public static readonly DependencyProperty PickListMapperProperty;
        public static readonly DependencyProperty NullableProperty;
        public static readonly DependencyProperty SelectedItemsSourceProperty;

        #endregion Public Fields

        #region Private Fields

        /// <summary>
        /// While true, PickListEditSelectedIndexChanged returns without writing back. Resolve and
        /// ManuallyUpdateDefinition set it while they change the selection in code.
        /// </summary>
        private bool _doNotFireSelectedChangedEvent;

        #endregion Private Fields

        #region Static Constructors

        static PickListEdit()
        {
            DefinitionProperty = DependencyProperty.Register(
                nameof(Definition),
                typeof(PickListDefinition),
                typeof(PickListEdit),
                new UIPropertyMetadata(
                    null,
                    (d, e) =>
                    {
                        // Any change re-runs Resolve, which returns at once until its four
                        // required values are non-null. The editor therefore fills itself when the
                        // last of them arrives, whatever order bindings apply them in.
                        d.As<PickListEdit>()
                            .Resolve();
                    }));


            DisplayWhenSelectedItemsProperty = DependencyProperty.Register(
                nameof(DisplayWhenSelectedItems),
                typeof(SafeBindableCollection<PickListItemViewModel>),
                typeof(PickListEdit),
                new UIPropertyMetadata(
                    null));

            IsDefaultEditorProperty = DependencyProperty.Register(
                nameof(IsDefaultEditor),
                typeof(bool),
                typeof(PickListEdit));

            LocalizedStringsProperty = DependencyProperty.Register(
                nameof(LocalizedStrings),
                typeof(ILocalizedStrings),
                typeof(PickListEdit),
                new UIPropertyMetadata(
                    null,
                    (d, e) =>
                    {
                        d.As<PickListEdit>()
                            .Resolve();
                    }));

            PickListMapperProperty = DependencyProperty.Register(
                nameof(PickListMapper),
                typeof(IPickListPropertyMapperFactory),
                typeof(PickListEdit),
                new UIPropertyMetadata(
                    null,
                    (d, e) =>
                    {
                        d.As<PickListEdit>()
                            .Resolve();
                    }));

            NullableProperty = DependencyProperty.Register(
                nameof(Nullable),
                typeof(bool),
                typeof(PickListEdit),
                new UIPropertyMetadata(
                    false,
                    (d, e) =>
                    {
                        d.As<PickListEdit>()
                            .Resolve();
                    }));

            SelectedItemsSourceProperty = DependencyProperty.Register(
                nameof(SelectedItemsSource),
                typeof(IEnumerable<PickListItem>),
                typeof(PickListEdit),
                new UIPropertyMetadata(
                    null,
                    (d, e) =>
                    {
                        d.As<PickListEdit>()
                            .Resolve();
                    }));

            // Registers the PickListEdit and PickListEditSettings pair with the DevExpress editor
            // provider before any instance is built.
            PickListEditSettings.RegisterCustomEdit();
        }

        #endregion Static Constructors

        #region Constructors

        public PickListEdit()
        {
            // This handler is the only path from the editor's selection back to
            // SelectedItemsSource.
            SelectedIndexChanged += PickListEditSelectedIndexChanged;
            InvalidValueBehavior = InvalidValueBehavior.WaitForValidValue;
            // Keeps the mouse wheel from changing the selected entry. PickListEditSettings also
            // sets this flag on its settings.
            AllowSpinOnMouseWheel = false;
        }

        ~PickListEdit()
        {
            SelectedIndexChanged -= PickListEditSelectedIndexChanged;
        }

        #endregion Constructors

        #region Public Properties

        public PickListDefinition Definition
        {
            get => GetValue(DefinitionProperty).As<PickListDefinition>();
            set => SetValue(DefinitionProperty, value);
        }

        public SafeBindableCollection<PickListItemViewModel> DisplayWhenSelectedItems
        {
            get => GetValue(DisplayWhenSelectedItemsProperty).As<SafeBindableCollection<PickListItemViewModel>>();
            set => SetValue(DisplayWhenSelectedItemsProperty, value);
        }

        public bool IsDefaultEditor
        {
            get => (bool)GetValue(IsDefaultEditorProperty);
            set => SetValue(IsDefaultEditorProperty, value);
        }

        public ILocalizedStrings LocalizedStrings
        {
            get => GetValue(LocalizedStringsProperty).As<ILocalizedStrings>();
            set => SetValue(LocalizedStringsProperty, value);
        }

        public IPickListPropertyMapperFactory PickListMapper
        {
            get => GetValue(PickListMapperProperty).As<IPickListPropertyMapperFactory>();
            set => SetValue(PickListMapperProperty, value);
        }

        public bool Nullable
        {
            get => (bool)GetValue(NullableProperty);
            set => SetValue(NullableProperty, value);
        }

        public IEnumerable<PickListItem> SelectedItemsSource
        {
            get => GetValue(SelectedItemsSourceProperty).As<IEnumerable<PickListItem>>();
            set => SetValue(SelectedItemsSourceProperty, value);
        }

        #endregion Public Properties

        #region Public Methods

        public void CheckedCommand(PickListItemViewModel item)
        {
            // no-op, the set editvalue on multi commands the event to be raise so this effect is achieved.
        }

        /// <summary>
        /// Runs the write-back handler directly with null arguments, which it never reads. It
        /// pushes the current SelectedItems into SelectedItemsSource under the same guards as a
        /// user change.
        /// </summary>
        public void RaiseSelectedIndexChanged()
        {
            PickListEditSelectedIndexChanged(null, null);
        }

        public void Resolve()
        {
            // Nullable is not required here: it only decides below whether a default item is
            // added.
            if (PickListMapper.IsNull() || SelectedItemsSource.IsNull() || Definition.IsNull() || LocalizedStrings.IsNull())
            {
                return;
            }

            if (Definition.AllowMultiSelect)
            {
                StyleSettings = new MultiPickListStyleSettings();
            }

            else
            {
                StyleSettings = new SinglePickListStyleSettings();
            }

            // The old flag is saved and restored in the finally block rather than reset to false.
            // A nested call, for example ManuallyUpdateDefinition setting SelectedItemsSource,
            // which re-enters here, keeps the outer caller's suppression.
            var previousDoNotFire = _doNotFireSelectedChangedEvent;
            _doNotFireSelectedChangedEvent = true;
            try
            {
                // Clears the current value before the item list is swapped, so the old selection
                // is not carried over into the new list.
                EditValue = null;
                var items = Definition.GetActiveItems(false)
                    .ToArray();

                if (Nullable && Definition.CanIncludeDefaultItem)
                {
                    // The default item is prepended only in single-select mode and only when no
                    // active item already has an empty key. Example: keys "A","B" give three
                    // entries with the default first; keys "","A" stay at two.
                    if (items.All(x => x.Key != string.Empty) && !(Definition.AllowMultiSelect))
                    {
                        items = items.Prepend(Definition.DefaultValueItem)
                            .ToArray();
                    }
                }

                // Workaround for DEV bug Q795390.
                // Example: '(' and ')' are never included and it's not customizable
                IncrementalSearch = !Definition.AllowOther;

                if (Definition.AllowMultiSelect)
                {
                    // The full list and the current selection are mapped separately into new view
                    // models, and each gets the definition's read and edit styles.
                    var sourceItems = items.Select(PickListMapper.Map<PickListItem, MultiPickListItemViewModel>)
                        .Select(SetReadAndEditStyle)
                        .ToList();

                    var selectedItems = SelectedItemsSource.Select(PickListMapper.Map<PickListItem, MultiPickListItemViewModel>)
                        .Select(SetReadAndEditStyle)
                        .ToList();

                    // When the selection holds the "OTHER" entry, its Display text is copied onto
                    // the matching list entry. The list then shows the same text as the selection.
                    var otherItem = selectedItems.Find(i => string.Equals("OTHER", i.Key));
                    if (otherItem != null)
                    {
                        var item = sourceItems.Find(i => string.Equals("OTHER", i.Key));
                        if (item != null)
                        {
                            item.Display = otherItem.Display;
                        }
                    }

                    // The list is assigned first, then EditValue and SelectedItems are rebuilt
                    // from the mapped selection. All of this runs with write-back suppressed.
                    ItemsSource = sourceItems;
                    EditValue = selectedItems;
                    SelectedItems.Clear();
                    foreach (var item in selectedItems)
                    {
                        SelectedItems.Add(item);
                    }
                }
                else
                {
                    var sourceItems = items.Select(PickListMapper.Map<PickListItem, SinglePickListItemViewModel>)
                        .Select(SetReadAndEditStyle)
                        .ToList();

                    // Only the first selected item is used in single-select mode; it is null when
                    // SelectedItemsSource is empty.
                    var selectedItem = SelectedItemsSource.Select(PickListMapper.Map<PickListItem, SinglePickListItemViewModel>)
                        .Select(SetReadAndEditStyle)
                        .FirstOrDefault();

                    if (selectedItem != null && string.Equals("OTHER", selectedItem.Key))
                    {
                        var item = sourceItems.Find(i => string.Equals("OTHER", i.Key));
                        if (item != null)
                        {
                            item.Display = selectedItem.Display;
                        }
                    }

                    ItemsSource = sourceItems;
                    SelectedItem = selectedItem;
                }
            }
            finally
            {
                _doNotFireSelectedChangedEvent = previousDoNotFire;
            }

            // Runs after the flag is restored and mirrors SelectedItemsSource into
            // DisplayWhenSelectedItems.
            SetDisplayWhenSelectedItems();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Maps the editor's SelectedItems back to PickListItems and stores them in
        /// SelectedItemsSource. That assignment fires the property callback, so Resolve rebuilds
        /// the editor from the new selection.
        /// </summary>
        private void PickListEditSelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            if (Definition == null)
                return;

            if (_doNotFireSelectedChangedEvent)
                return;

            // In single-select mode an empty selection is ignored, so clearing the box leaves
            // SelectedItemsSource unchanged. In multi-select mode an empty selection becomes an
            // empty array.
            if (!Definition.AllowMultiSelect && !SelectedItems.Any())
            {
                return;
            }

            var newValue = Definition.AllowMultiSelect
                ? SelectedItems.Select(i => PickListMapper.Map<MultiPickListItemViewModel, PickListItem>(i.As<MultiPickListItemViewModel>()))
                    .ToArray()
                : SelectedItems.Select(i => PickListMapper.Map<SinglePickListItemViewModel, PickListItem>(i.As<SinglePickListItemViewModel>()))
                    .ToArray();

            // Skips the assignment when the same items are already stored. This avoids a needless
            // Resolve pass and the rebuild that would follow.
            if (IsSameSet(newValue, SelectedItemsSource.ToArray()))
                return;

            SelectedItemsSource = newValue;
        }

        /// <summary>
        /// Compares two collections as sets, using PickListItem's default equality through
        /// Intersect. {A,B} against {B,A} intersects to 2 items, matching both counts, so the
        /// result is true. {A} against {A,B} gives 1 against 2, so it is false. Intersect drops
        /// duplicates, so {A,A} against {A,A} gives 1 against 2 and is false.
        /// </summary>
        private static bool IsSameSet(System.Collections.Generic.ICollection<PickListItem> list1, System.Collections.Generic.ICollection<PickListItem> list2)
        {
            PickListItem[] comparisonList = list1.Intersect(list2)
                .ToArray();

            return comparisonList.Length == list1.Count && comparisonList.Length == list2.Count;
        }

        /// <summary>
        /// Creates the collection on first use, then refills it with freshly mapped and styled view
        /// models of SelectedItemsSource. These are separate instances from those in ItemsSource.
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
                DisplayWhenSelectedItems.AddRange(SelectedItemsSource.Select(PickListMapper.Map<PickListItem, MultiPickListItemViewModel>)
                    .Select(SetReadAndEditStyle)
                    .ToList());
            }
            else
            {
                DisplayWhenSelectedItems.AddRange(SelectedItemsSource.Select(PickListMapper.Map<PickListItem, SinglePickListItemViewModel>)
                    .Select(SetReadAndEditStyle)
                    .ToList());
            }
        }

        /// <summary>
        /// Replaces SelectedItemsSource from view models with write-back suppressed; the property
        /// callback then runs Resolve to rebuild the editor. The mapped sequence is stored
        /// unevaluated, so each later enumeration runs the mapper again. The finally block resets
        /// the flag to false rather than to its earlier value.
        /// </summary>
        public void ManuallyUpdateDefinition(IEnumerable<PickListItemViewModel> items)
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
        /// Copies the definition's read and edit styles onto the item and returns the same
        /// instance, so it can sit inside a Select chain.
        /// </summary>
        private T SetReadAndEditStyle<T>(T pickListItem) where T : PickListItemViewModel
        {
            pickListItem.ReadStyle = Definition.ReadStyle;
            pickListItem.EditStyle = Definition.EditStyle;
            return pickListItem;
        }

        #endregion Private Methods
    }
}
