namespace Ixrorio.DataViewer.Ui.Controls.PickList
{
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Localization;
    using Mappings;    
    using Ixrorio.DataViewer.Domain.Tracking;
    using Ixrorio.Core.Extensions;
    using Ixrorio.Core.PickLists;
    using Primitives;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using DevExpress.Xpf.Editors;
    using DevExpress.Xpf.Editors.Validation;
    using DevExpress.Xpf.Grid.LookUp;
    using Meldemex.Ui.Core.Controls.Busy;
    using DevExpress.Xpf.Editors.Settings;
    using DevExpress.Xpf.Editors.Popups;
    using DevExpress.Xpf.Editors.Internal;
    using DevExpress.Xpf.Editors.Helpers;

    /// <summary>
    ///  Multi column grid edit used to allow the user to make a selection from a 
    ///  LookUp dropdown. This edit behaves as an all-in-one so that it has a 
    ///  very close integration with the pick list services.
    /// </summary>
    public class MultiColumnPickListEdit : LookUpEdit
    {
        #region constructors

        /// <summary>
        /// Runs once before any instance exists, so the property callbacks and the editor
        /// registration are in place before the first edit is built.
        /// </summary>
        static MultiColumnPickListEdit()
        {
            // Any of the four inputs Resolve needs can arrive in any binding order, so each change
            // re-runs Resolve, which returns early until all four are set.
            DefinitionProperty = DependencyProperty.Register("Definition", typeof(PickListDefinition), typeof(MultiColumnPickListEdit),
                new UIPropertyMetadata(null, (d, e) => d.As<MultiColumnPickListEdit>().Resolve()));

            // Has no change callback, so assigning it never triggers Resolve;
            // SetDisplayWhenSelectedItems fills it instead.
            DisplayWhenSelectedItemsProperty = DependencyProperty.Register("DisplayWhenSelectedItems", typeof(SafeBindableCollection<PickListItemViewModel>), typeof(MultiColumnPickListEdit),
                new UIPropertyMetadata((PropertyChangedCallback)null));

            IsDefaultEditorProperty = DependencyProperty.Register("IsDefaultEditor", typeof(bool), typeof(MultiColumnPickListEdit));

            LocalizedStringsProperty = DependencyProperty.Register("LocalizedStrings", typeof(ILocalizedStrings), typeof(MultiColumnPickListEdit),
                new UIPropertyMetadata(null, (d, e) => d.As<MultiColumnPickListEdit>().Resolve()));

            PickListMapperProperty = DependencyProperty.Register("PickListMapper", typeof(IPickListPropertyMapperFactory), typeof(MultiColumnPickListEdit),
                new UIPropertyMetadata(null, (d, e) => d.As<MultiColumnPickListEdit>().Resolve()));

            // Defaults to false, so the default item is only offered when a binding sets this
            // explicitly.
            NullableProperty = DependencyProperty.Register("Nullable", typeof(bool), typeof(MultiColumnPickListEdit),
               new UIPropertyMetadata(false, (d, e) => d.As<MultiColumnPickListEdit>().Resolve()));

            // Setting this re-runs Resolve, which rebuilds ItemsSource and the display list; the
            // selection handler writing it back therefore causes a full rebuild on every user
            // selection.
            SelectedItemsSourceProperty = DependencyProperty.Register("SelectedItemsSource", typeof(IEnumerable<PickListItem>), typeof(MultiColumnPickListEdit),
                new UIPropertyMetadata(null, (d, e) => d.As<MultiColumnPickListEdit>().Resolve()));

            // Also called from the settings' static constructor; registering from both types
            // covers whichever one is touched first.
            MultiColumnPickListEditSettings.RegisterCustomEdit();
        }

        public MultiColumnPickListEdit()
        {
            SelectedIndexChanged += PickListEditSelectedIndexChanged;
            // Keeps the editor waiting for a valid value instead of committing an invalid one.
            this.InvalidValueBehavior = InvalidValueBehavior.WaitForValidValue;
            // Turns off wheel scrolling so moving the mouse wheel over the field cannot change the
            // stored answer.
            this.AllowSpinOnMouseWheel = false;
        }

        ~MultiColumnPickListEdit()
        {
            // A finalizer only runs once nothing references the instance, so this unsubscription
            // only happens after the control is already collectable.
            SelectedIndexChanged -= PickListEditSelectedIndexChanged;
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// This property used to determine the structure of the list and
        /// all the views necessary when interacting with it.
        /// </summary>
        public PickListDefinition Definition
        {
            get { return GetValue(DefinitionProperty).As<PickListDefinition>(); }
            set { SetValue(DefinitionProperty, value); }
        }

        /// <summary>
        /// Items to be displayed while read only mode. 
        /// Items not supposed to have default values included.
        /// </summary>
        public SafeBindableCollection<PickListItemViewModel> DisplayWhenSelectedItems
        {
            get { return GetValue(DisplayWhenSelectedItemsProperty).As<SafeBindableCollection<PickListItemViewModel>>(); }
            set { SetValue(DisplayWhenSelectedItemsProperty, value); }
        }

        /// <summary>
        ///  Whether the edit is the default editor.
        /// </summary>
        public bool IsDefaultEditor
        {
            get { return (bool)GetValue(IsDefaultEditorProperty); }
            set { SetValue(IsDefaultEditorProperty, value); }
        }

        /// <summary>
        ///  The localized strings to be used corresponding to the selections being made.
        /// </summary>
        public ILocalizedStrings LocalizedStrings
        {
            get { return GetValue(LocalizedStringsProperty).As<ILocalizedStrings>(); }
            set { SetValue(LocalizedStringsProperty, value); }
        }

        /// <summary>
        ///  The factory used to map the items from the DB to the local structures corresponding to the edit.
        /// </summary>
        public IPickListPropertyMapperFactory PickListMapper
        {
            get { return GetValue(PickListMapperProperty).As<IPickListPropertyMapperFactory>(); }
            set { SetValue(PickListMapperProperty, value); }
        }

        /// <summary>
        ///  Whether underlying data can be null or empty.
        /// </summary>
        public bool Nullable
        {
            get { return (bool)GetValue(NullableProperty); }
            set { SetValue(NullableProperty, value); }
        }

        /// <summary>
        ///  Underlying data that will be used to
        ///  populate <seealso cref="MultiColumnPickListEdit"/>'s selection.
        /// </summary>
        public IEnumerable<PickListItem> SelectedItemsSource
        {
            get { return GetValue(SelectedItemsSourceProperty).As<IEnumerable<PickListItem>>(); }
            set { SetValue(SelectedItemsSourceProperty, value); }
        }

        #endregion properties

        #region methods

        /// <summary>
        ///  Method used to execute the Selected Index Changed event programmatically.
        /// </summary>
        public void RaiseSelectedIndexChanged()
        {
            // Passes nulls for sender and args; the handler uses neither, so calling it directly
            // is equivalent to a real selection change.
            PickListEditSelectedIndexChanged(null, null);
        }

        /// <summary>
        ///  Resolve the different dependency properties that are necessary
        ///  for the initialization of this control.
        /// </summary>
        public void Resolve()
        {
            // Returns quietly while any input is still null; Nullable is not checked because a
            // bool always has a value.
            if (PickListMapper.IsNull() || SelectedItemsSource.IsNull() ||
                Definition.IsNull() || LocalizedStrings.IsNull())
            {
                return;
            }

            // New style settings and a null EditValue are set before the items are rebuilt, so no
            // old selection is matched against the new item list.
            var wasSuppressed = _doNotFireSelectedChangedEvent;
            _doNotFireSelectedChangedEvent = true;
            try
            {
                StyleSettings = new MultiColumnPickListStyleSettings();
                EditValue = null;
            }
            finally
            {
                _doNotFireSelectedChangedEvent = wasSuppressed;
            }

            using (new WaitCursor())
            {
                var items = Definition.GetActiveItems(false).ToArray();

                // If the definition permits Nullable responses, then we need to 
                // add the Default to the list as a LookUp Val.
                if (Nullable && Definition.CanIncludeDefaultItem)
                {
                    // The default item is only prepended once: it is skipped when an item with an
                    // empty key already exists, and never for multi-select lists. Example: keys
                    // "A","B" with single select give default,"A","B"; keys "","A" stay unchanged.
                    if (items.All(x => x.Key != string.Empty) && !Definition.AllowMultiSelect)
                    {
                        items = items.Prepend(Definition.DefaultValueItem).ToArray();
                    }
                }

                /// Create a list of MultiColumn items from each one of the items retrieved 
                /// from the database.
                var multiColumnItems = items.Select(PickListMapper.Map<PickListItem, MultiColumnPickListItemViewModel>).Select(SetReadAndEditStyle).ToList();

                /// If there are previously selected items, then get them as a multicolumn items
                /// for mapping in the Lookup.
                var firstItem = SelectedItemsSource.Select(PickListMapper.Map<PickListItem, MultiColumnPickListItemViewModel>).Select(SetReadAndEditStyle).FirstOrDefault();

                ItemsSource = multiColumnItems;
                // The mapped item is a new view model, so selecting it depends on the mapping
                // producing an item the lookup treats as matching one in ItemsSource.
                SelectedItem = firstItem;
            }

            // Runs outside the wait cursor but after the early return, so the read-only list is
            // only refreshed when all inputs are present.
            SetDisplayWhenSelectedItems();
        }

        /// <summary>
        ///  Called after the selection in the edit has changed.
        /// </summary>
        /// <param name="sender"> 
        ///  The event sender.
        /// </param>
        /// <param name="e"> 
        ///  The routed event args.
        /// </param>
        private void PickListEditSelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            if (Definition == null) { return; }

            // Skips write-back while ManuallyUpdateDefinition is assigning SelectedItemsSource
            // itself, so a selection change raised during that assignment does not overwrite the
            // items just passed in.
            if (_doNotFireSelectedChangedEvent) { return; }

            // For single select, an empty selection is ignored, so the stored answer is kept
            // rather than cleared; multi-select lists may write an empty array.
            if (!Definition.AllowMultiSelect && !SelectedItems.Any()) { return; }

            // Converts back to stored items; ToArray makes the result a fixed snapshot independent
            // of later SelectedItems changes.
            SelectedItemsSource = SelectedItems.Select(i => PickListMapper.Map<MultiColumnPickListItemViewModel, PickListItem>(i.As<MultiColumnPickListItemViewModel>())).ToArray();
        }

        private void SetDisplayWhenSelectedItems()
        {
            // Creates the collection on first use so the read-only view has a target even when no
            // binding supplied one.
            if (DisplayWhenSelectedItems.IsNull())
            {
                DisplayWhenSelectedItems = new SafeBindableCollection<PickListItemViewModel>();
            }

            // Cleared and refilled in place so existing bindings to the same collection instance
            // see the change.
            DisplayWhenSelectedItems.Clear();
            DisplayWhenSelectedItems.AddRange(SelectedItemsSource.Select(
                PickListMapper.Map<PickListItem, MultiColumnPickListItemViewModel>)
                .Select(SetReadAndEditStyle)
                .ToList());
        }

        /// <summary>
        ///  Programmatically updates the definition with the elements passed.
        /// </summary>
        /// <param name="items"> 
        ///  The MultiColumnPickListItemViewModels being used to update the Definition.
        /// </param>
        public void ManuallyUpdateDefinition(IEnumerable<PickListItemViewModel> items)
        {
            try
            {
                // The flag must be set before the assignment because setting SelectedItemsSource
                // re-runs Resolve, which changes the selection.
                _doNotFireSelectedChangedEvent = true;
                // The Select is deferred, so the mapping runs each time the sequence is
                // enumerated, including in Resolve and SetDisplayWhenSelectedItems.
                SelectedItemsSource = items.Select(i => PickListMapper.Map<MultiColumnPickListItemViewModel, PickListItem>(i.As<MultiColumnPickListItemViewModel>()));
            }
            finally
            {
                // Reset in finally so an exception during mapping cannot leave selection
                // write-back permanently disabled.
                _doNotFireSelectedChangedEvent = false;
            }
        }

        /// <summary>
        ///  Set the read style of the passed data object to the Read style
        ///  from the definition.
        /// </summary>
        /// <typeparam name="T">
        /// Expected to be <seealso cref="PickListItemViewModel"/>
        /// </typeparam> 
        /// <param name="pickListItem"> 
        ///  The pick list item in which the read style is going to get set.
        /// </param>
        /// <returns>
        ///  The same pick list item that was passed to this method.
        /// </returns>
        private T SetReadAndEditStyle<T>(T pickListItem) where T : PickListItemViewModel
        {
            // Mutates and returns the same instance so it can be chained inside a LINQ Select.
            pickListItem.ReadStyle = Definition.ReadStyle;
            pickListItem.EditStyle = Definition.EditStyle;

            return pickListItem;
        }

        public void CheckedCommand(PickListItemViewModel item)
        {
        }

        #endregion methods

        #region fields

        public static readonly DependencyProperty DefinitionProperty;
        public static readonly DependencyProperty DisplayWhenSelectedItemsProperty;
        public static readonly DependencyProperty IsDefaultEditorProperty;
        public static readonly DependencyProperty LocalizedStringsProperty;
        public static readonly DependencyProperty PickListMapperProperty;
        public static readonly DependencyProperty NullableProperty;
        public static readonly DependencyProperty SelectedItemsSourceProperty;

        // This field is needed when the SelectedItemsSource changes and we 
        // want to change the Definition manually but prevent SelectedIndexChanged from
        // firing to update the SelectedItemsSource by itself.
        private bool _doNotFireSelectedChangedEvent;

        #endregion fields
    }

    /// <summary>
    ///  Edit settings for <seealso cref="MultiColumnPickListEdit"/>
    /// </summary>
    public class MultiColumnPickListEditSettings : LookUpEditSettings
    {
        #region constructors

        static MultiColumnPickListEditSettings()
        {
            IsDefaultEditorProperty = DependencyProperty.Register("IsDefaultEditor", typeof(bool), typeof(MultiColumnPickListEditSettings));

            RegisterCustomEdit();
        }

        #endregion constructors

        #region methods

        /// <summary>
        ///  Register the edit and settings with the Editors Helper.
        /// </summary>
        public static void RegisterCustomEdit()
        {
            EditorSettingsProvider.Default.RegisterUserEditor(
                typeof(MultiColumnPickListEdit),
                typeof(MultiColumnPickListEditSettings),
                () => new MultiColumnPickListEdit(),
                () => new MultiColumnPickListEditSettings());
        }

        /// <summary>
        ///  The inherited method that assigns to the edit core.
        /// </summary>
        /// <param name="edit"> 
        ///  The edit whose value we are going to assign core values to.
        /// </param>
        protected override void AssignToEditCore(IBaseEdit edit)
        {
            base.AssignToEditCore(edit);
            // Other editor types may receive these settings; only this edit type gets
            // IsDefaultEditor copied.
            if ((edit as MultiColumnPickListEdit) == null) { return; }
            var comboMultiSelect = edit as MultiColumnPickListEdit;

            // SetValueFromSettings is used so the value is applied through the settings mechanism
            // instead of being assigned directly.
            SetValueFromSettings(IsDefaultEditorProperty, () => comboMultiSelect.IsDefaultEditor = IsDefaultEditor);
        }

        #endregion methods

        #region properties

        /// <summary>
        ///  Whether the edit should be the default editor.
        /// </summary>
        public bool IsDefaultEditor
        {
            get { return (bool)GetValue(IsDefaultEditorProperty); }
            set { SetValue(IsDefaultEditorProperty, value); }
        }

        #endregion properties

        #region fields

        public static readonly DependencyProperty IsDefaultEditorProperty;

        #endregion fields
    }

    /// <summary>
    ///  Style settings for <seealso cref="MultiColumnPickListEdit"/>
    /// </summary>
    public class MultiColumnPickListStyleSettings : LookUpEditStyleSettings
    {
    }
}
