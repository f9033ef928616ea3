// Stand-in for DevExpress WPF (commercial, not served here): only the members the project calls,
// written from its callers, on WPF's own base classes, with no drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors.Internal;
using DevExpress.Xpf.Editors.Popups;
using DevExpress.Xpf.Editors.Validation;

namespace DevExpress.Xpf.Editors
{
    public enum MaskType
    {
        None,
        DateTime,
        Numeric
    }

    public enum PopupCloseMode
    {
        Normal,
        Cancel
    }

    public enum PopupFooterButtons
    {
        None,
        OkCancel
    }

    public enum SelectionEventMode
    {
        MouseDown,
        MouseUp
    }

    public interface IBaseEdit
    {
    }

    /// <summary>An extra (non-data) row an editor's list may show.</summary>
    public class CustomItem
    {
    }

    /// <summary>Base of the editors: an edit value plus the flags the callers set.</summary>
    public class BaseEdit : Control, IBaseEdit
    {
        public static readonly DependencyProperty EditValueProperty = Dp.Register<object>(nameof(EditValue), typeof(BaseEdit),
            null, (d, e) => ((BaseEdit)d).OnEditValueChanged(e.OldValue, e.NewValue), twoWay: true);
        public static readonly DependencyProperty IsReadOnlyProperty = Dp.Register<bool>(nameof(IsReadOnly), typeof(BaseEdit));
        public static readonly DependencyProperty AllowNullInputProperty = Dp.Register<bool>(nameof(AllowNullInput), typeof(BaseEdit));
        public static readonly DependencyProperty ShowBorderProperty = Dp.Register(nameof(ShowBorder), typeof(BaseEdit), true);
        public static readonly DependencyProperty DisplayFormatStringProperty = Dp.Register<string>(nameof(DisplayFormatString), typeof(BaseEdit));
        public static readonly DependencyProperty ValidateOnTextInputProperty = Dp.Register(nameof(ValidateOnTextInput), typeof(BaseEdit), true);
        public static readonly DependencyProperty IsPrintingModeProperty = Dp.Register<bool>(nameof(IsPrintingMode), typeof(BaseEdit));
        public static readonly DependencyProperty BorderTemplateProperty = Dp.Register<ControlTemplate>(nameof(BorderTemplate), typeof(BaseEdit));
        public static readonly DependencyProperty StyleSettingsProperty = Dp.Register<BaseEditStyleSettings>(nameof(StyleSettings), typeof(BaseEdit));
        public static readonly DependencyProperty InvalidValueBehaviorProperty = Dp.Register<InvalidValueBehavior>(nameof(InvalidValueBehavior), typeof(BaseEdit));

        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }
        public bool AllowNullInput { get => (bool)GetValue(AllowNullInputProperty); set => SetValue(AllowNullInputProperty, value); }
        public bool ShowBorder { get => (bool)GetValue(ShowBorderProperty); set => SetValue(ShowBorderProperty, value); }
        public string DisplayFormatString { get => (string)GetValue(DisplayFormatStringProperty); set => SetValue(DisplayFormatStringProperty, value); }
        public bool ValidateOnTextInput { get => (bool)GetValue(ValidateOnTextInputProperty); set => SetValue(ValidateOnTextInputProperty, value); }
        public bool IsPrintingMode { get => (bool)GetValue(IsPrintingModeProperty); set => SetValue(IsPrintingModeProperty, value); }
        public ControlTemplate BorderTemplate { get => (ControlTemplate)GetValue(BorderTemplateProperty); set => SetValue(BorderTemplateProperty, value); }
        public BaseEditStyleSettings StyleSettings { get => (BaseEditStyleSettings)GetValue(StyleSettingsProperty); set => SetValue(StyleSettingsProperty, value); }
        public InvalidValueBehavior InvalidValueBehavior { get => (InvalidValueBehavior)GetValue(InvalidValueBehaviorProperty); set => SetValue(InvalidValueBehaviorProperty, value); }

        protected virtual void OnEditValueChanged(object oldValue, object newValue)
        {
        }
    }

    /// <summary>A text editor: Text shows the edit value, and text put in becomes the edit value.</summary>
    public class TextEditBase : BaseEdit
    {
        public static readonly DependencyProperty TextProperty = Dp.Register(nameof(Text), typeof(TextEditBase), string.Empty,
            (d, e) => ((TextEditBase)d).OnTextChanged(), twoWay: true);
        public static readonly DependencyProperty AcceptsReturnProperty = Dp.Register<bool>(nameof(AcceptsReturn), typeof(TextEditBase));
        public static readonly DependencyProperty AcceptsTabProperty = Dp.Register<bool>(nameof(AcceptsTab), typeof(TextEditBase));
        public static readonly DependencyProperty SelectAllOnGotFocusProperty = Dp.Register<bool>(nameof(SelectAllOnGotFocus), typeof(TextEditBase));
        public static readonly DependencyProperty TextWrappingProperty = Dp.Register(nameof(TextWrapping), typeof(TextEditBase), TextWrapping.NoWrap);
        public static readonly DependencyProperty TextTrimmingProperty = Dp.Register(nameof(TextTrimming), typeof(TextEditBase), TextTrimming.None);
        public static readonly DependencyProperty ShowTooltipForTrimmedTextProperty = Dp.Register<bool>(nameof(ShowTooltipForTrimmedText), typeof(TextEditBase));
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty = Dp.Register(nameof(HorizontalScrollBarVisibility), typeof(TextEditBase), ScrollBarVisibility.Hidden);
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = Dp.Register(nameof(VerticalScrollBarVisibility), typeof(TextEditBase), ScrollBarVisibility.Hidden);
        public static readonly DependencyProperty MaxLengthProperty = Dp.Register<int>(nameof(MaxLength), typeof(TextEditBase));
        public static readonly DependencyProperty EditNonEditableTemplateProperty = Dp.Register<ControlTemplate>(nameof(EditNonEditableTemplate), typeof(TextEditBase));

        private bool _syncing;

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public bool AcceptsReturn { get => (bool)GetValue(AcceptsReturnProperty); set => SetValue(AcceptsReturnProperty, value); }
        public bool AcceptsTab { get => (bool)GetValue(AcceptsTabProperty); set => SetValue(AcceptsTabProperty, value); }
        public bool SelectAllOnGotFocus { get => (bool)GetValue(SelectAllOnGotFocusProperty); set => SetValue(SelectAllOnGotFocusProperty, value); }
        public TextWrapping TextWrapping { get => (TextWrapping)GetValue(TextWrappingProperty); set => SetValue(TextWrappingProperty, value); }
        public TextTrimming TextTrimming { get => (TextTrimming)GetValue(TextTrimmingProperty); set => SetValue(TextTrimmingProperty, value); }
        public bool ShowTooltipForTrimmedText { get => (bool)GetValue(ShowTooltipForTrimmedTextProperty); set => SetValue(ShowTooltipForTrimmedTextProperty, value); }
        public ScrollBarVisibility HorizontalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty); set => SetValue(HorizontalScrollBarVisibilityProperty, value); }
        public ScrollBarVisibility VerticalScrollBarVisibility { get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); set => SetValue(VerticalScrollBarVisibilityProperty, value); }
        public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }
        public ControlTemplate EditNonEditableTemplate { get => (ControlTemplate)GetValue(EditNonEditableTemplateProperty); set => SetValue(EditNonEditableTemplateProperty, value); }

        /// <summary>No text box is drawn here, so there is no text selection to change.</summary>
        public void SelectAll()
        {
        }

        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            base.OnEditValueChanged(oldValue, newValue);
            Sync(() => Text = Convert.ToString(newValue, CultureInfo.CurrentCulture) ?? string.Empty);
        }

        private void OnTextChanged()
        {
            Sync(() => EditValue = Text);
        }

        private void Sync(Action update)
        {
            if (_syncing)
            {
                return;
            }

            _syncing = true;
            try
            {
                update();
            }
            finally
            {
                _syncing = false;
            }
        }
    }

    public class TextEdit : TextEditBase
    {
        public static readonly DependencyProperty MaskTypeProperty = Dp.Register(nameof(MaskType), typeof(TextEdit), MaskType.None);
        public static readonly DependencyProperty MaskProperty = Dp.Register<string>(nameof(Mask), typeof(TextEdit));
        public static readonly DependencyProperty MaskUseAsDisplayFormatProperty = Dp.Register<bool>(nameof(MaskUseAsDisplayFormat), typeof(TextEdit));
        public static readonly DependencyProperty AllowSpinOnMouseWheelProperty = Dp.Register(nameof(AllowSpinOnMouseWheel), typeof(TextEdit), true);
        public static readonly DependencyProperty CharacterCasingProperty = Dp.Register(nameof(CharacterCasing), typeof(TextEdit), CharacterCasing.Normal);

        public MaskType MaskType { get => (MaskType)GetValue(MaskTypeProperty); set => SetValue(MaskTypeProperty, value); }
        public string Mask { get => (string)GetValue(MaskProperty); set => SetValue(MaskProperty, value); }
        public bool MaskUseAsDisplayFormat { get => (bool)GetValue(MaskUseAsDisplayFormatProperty); set => SetValue(MaskUseAsDisplayFormatProperty, value); }
        public bool AllowSpinOnMouseWheel { get => (bool)GetValue(AllowSpinOnMouseWheelProperty); set => SetValue(AllowSpinOnMouseWheelProperty, value); }
        public CharacterCasing CharacterCasing { get => (CharacterCasing)GetValue(CharacterCasingProperty); set => SetValue(CharacterCasingProperty, value); }
    }

    public class ButtonEdit : TextEdit
    {
        public static readonly DependencyProperty IsTextEditableProperty = Dp.Register(nameof(IsTextEditable), typeof(ButtonEdit), true);

        public bool IsTextEditable { get => (bool)GetValue(IsTextEditableProperty); set => SetValue(IsTextEditableProperty, value); }
    }

    /// <summary>An editor with a drop-down. The drop-down is not drawn here, so it never closes and PopupClosing is not raised.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        public static readonly DependencyProperty PopupContentTemplateProperty = Dp.Register<ControlTemplate>(nameof(PopupContentTemplate), typeof(PopupBaseEdit));

        public ControlTemplate PopupContentTemplate { get => (ControlTemplate)GetValue(PopupContentTemplateProperty); set => SetValue(PopupContentTemplateProperty, value); }

        public event EventHandler<ClosingPopupEventArgs> PopupClosing;
    }

    /// <summary>A drop-down editor over a list: ItemsSource, SelectedItem/SelectedItems/SelectedIndex kept in step.</summary>
    public class LookUpEditBase : PopupBaseEdit, ISelectorEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = Dp.Register<object>(nameof(ItemsSource), typeof(LookUpEditBase),
            null, (d, e) => ((LookUpEditBase)d)._selector.OnItemsSourceChanged());
        public static readonly DependencyProperty SelectedItemProperty = Dp.Register<object>(nameof(SelectedItem), typeof(LookUpEditBase),
            null, (d, e) => ((LookUpEditBase)d)._selector.OnSelectedItemChanged(e.NewValue), twoWay: true);
        public static readonly DependencyProperty SelectedIndexProperty = Dp.Register(nameof(SelectedIndex), typeof(LookUpEditBase),
            -1, (d, e) => ((LookUpEditBase)d)._selector.OnSelectedIndexChanged((int)e.NewValue), twoWay: true);
        public static readonly DependencyProperty SeparatorStringProperty = Dp.Register<string>(nameof(SeparatorString), typeof(LookUpEditBase));
        public static readonly DependencyProperty ApplyItemTemplateToSelectedItemProperty = Dp.Register<bool>(nameof(ApplyItemTemplateToSelectedItem), typeof(LookUpEditBase));
        public static readonly DependencyProperty ImmediatePopupProperty = Dp.Register<bool>(nameof(ImmediatePopup), typeof(LookUpEditBase));
        public static readonly DependencyProperty ItemTemplateSelectorProperty = Dp.Register<DataTemplateSelector>(nameof(ItemTemplateSelector), typeof(LookUpEditBase));
        public static readonly DependencyProperty IncrementalSearchProperty = Dp.Register(nameof(IncrementalSearch), typeof(LookUpEditBase), true);
        public static readonly RoutedEvent SelectedIndexChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(SelectedIndexChanged), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(LookUpEditBase));

        private readonly SelectorCore _selector;

        public LookUpEditBase()
        {
            _selector = new SelectorCore(this, SelectedItemProperty, SelectedIndexProperty, SelectedIndexChangedEvent, () => ItemsSource as IEnumerable);
        }

        public event RoutedEventHandler SelectedIndexChanged
        {
            add => AddHandler(SelectedIndexChangedEvent, value);
            remove => RemoveHandler(SelectedIndexChangedEvent, value);
        }

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public ObservableCollection<object> SelectedItems => _selector.SelectedItems;
        public string SeparatorString { get => (string)GetValue(SeparatorStringProperty); set => SetValue(SeparatorStringProperty, value); }
        public bool ApplyItemTemplateToSelectedItem { get => (bool)GetValue(ApplyItemTemplateToSelectedItemProperty); set => SetValue(ApplyItemTemplateToSelectedItemProperty, value); }
        public bool ImmediatePopup { get => (bool)GetValue(ImmediatePopupProperty); set => SetValue(ImmediatePopupProperty, value); }
        public DataTemplateSelector ItemTemplateSelector { get => (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); set => SetValue(ItemTemplateSelectorProperty, value); }
        public bool IncrementalSearch { get => (bool)GetValue(IncrementalSearchProperty); set => SetValue(IncrementalSearchProperty, value); }
    }

    public class ComboBoxEdit : LookUpEditBase
    {
    }

    /// <summary>An item row of a combo box drop-down.</summary>
    public class ComboBoxEditItem : ListBoxItem
    {
    }

    /// <summary>A list editor: ItemsSource, SelectedItem/SelectedItems/SelectedIndex kept in step.</summary>
    public class ListBoxEdit : BaseEdit, ISelectorEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = Dp.Register<object>(nameof(ItemsSource), typeof(ListBoxEdit),
            null, (d, e) => ((ListBoxEdit)d)._selector.OnItemsSourceChanged());
        public static readonly DependencyProperty SelectedItemProperty = Dp.Register<object>(nameof(SelectedItem), typeof(ListBoxEdit),
            null, (d, e) => ((ListBoxEdit)d)._selector.OnSelectedItemChanged(e.NewValue), twoWay: true);
        public static readonly DependencyProperty SelectedIndexProperty = Dp.Register(nameof(SelectedIndex), typeof(ListBoxEdit),
            -1, (d, e) => ((ListBoxEdit)d)._selector.OnSelectedIndexChanged((int)e.NewValue), twoWay: true);
        public static readonly RoutedEvent SelectedIndexChangedEvent = LookUpEditBase.SelectedIndexChangedEvent.AddOwner(typeof(ListBoxEdit));

        private readonly SelectorCore _selector;

        public ListBoxEdit()
        {
            _selector = new SelectorCore(this, SelectedItemProperty, SelectedIndexProperty, SelectedIndexChangedEvent, () => ItemsSource as IEnumerable);
        }

        public event RoutedEventHandler SelectedIndexChanged
        {
            add => AddHandler(SelectedIndexChangedEvent, value);
            remove => RemoveHandler(SelectedIndexChangedEvent, value);
        }

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public ObservableCollection<object> SelectedItems => _selector.SelectedItems;
    }

    public class CheckEdit : BaseEdit
    {
    }

    /// <summary>
    /// Keeps SelectedItem, SelectedItems and SelectedIndex of a list editor in step (a change to
    /// any one updates the others; the index is the item's place in ItemsSource, -1 when absent)
    /// and raises SelectedIndexChanged when the index changes, after the three agree.
    /// </summary>
    internal sealed class SelectorCore
    {
        private readonly BaseEdit _edit;
        private readonly DependencyProperty _selectedItem;
        private readonly DependencyProperty _selectedIndex;
        private readonly RoutedEvent _indexChanged;
        private readonly Func<IEnumerable> _items;
        private bool _syncing;
        private bool _raisePending;

        internal SelectorCore(BaseEdit edit, DependencyProperty selectedItem, DependencyProperty selectedIndex, RoutedEvent indexChanged, Func<IEnumerable> items)
        {
            _edit = edit;
            _selectedItem = selectedItem;
            _selectedIndex = selectedIndex;
            _indexChanged = indexChanged;
            _items = items;
            SelectedItems.CollectionChanged += (s, e) =>
            {
                if (!_syncing)
                {
                    Sync(SelectedItems.FirstOrDefault(), keepSelectedItems: true);
                }
            };
        }

        internal ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        internal void OnItemsSourceChanged()
        {
            if (!_syncing)
            {
                Sync(_edit.GetValue(_selectedItem), keepSelectedItems: true);
            }
        }

        internal void OnSelectedItemChanged(object item)
        {
            if (!_syncing)
            {
                Sync(item, keepSelectedItems: false);
            }
        }

        internal void OnSelectedIndexChanged(int index)
        {
            // Raised at the end of Sync, once item, items and index agree.
            _raisePending = true;
            if (_syncing)
            {
                return;
            }

            var items = _items();
            Sync(index >= 0 && items != null ? items.Cast<object>().ElementAtOrDefault(index) : null, keepSelectedItems: false);
        }

        private void Sync(object item, bool keepSelectedItems)
        {
            _syncing = true;
            try
            {
                if (!keepSelectedItems)
                {
                    SelectedItems.Clear();
                    if (item != null)
                    {
                        SelectedItems.Add(item);
                    }
                }

                _edit.SetCurrentValue(_selectedItem, item);
                _edit.SetCurrentValue(_selectedIndex, IndexOf(item));
            }
            finally
            {
                _syncing = false;
            }

            if (_raisePending)
            {
                _raisePending = false;
                _edit.RaiseEvent(new RoutedEventArgs(_indexChanged, _edit));
            }
        }

        private int IndexOf(object item)
        {
            var items = _items();
            if (item == null || items == null)
            {
                return -1;
            }

            var index = 0;
            foreach (var candidate in items)
            {
                if (Equals(candidate, item))
                {
                    return index;
                }

                index++;
            }

            return -1;
        }
    }

    /// <summary>Per-editor look and drop-down choices; editors ask these, derived settings override them.</summary>
    public class BaseEditStyleSettings : DependencyObject
    {
        public virtual PopupFooterButtons GetPopupFooterButtons(PopupBaseEdit editor) => PopupFooterButtons.None;
    }

    public class PopupBaseEditStyleSettings : BaseEditStyleSettings
    {
        protected virtual bool ShouldFocusPopup => false;

        protected virtual bool GetShowSizeGrip(PopupBaseEdit editor) => false;

        public virtual ControlTemplate GetPopupBottomAreaTemplate(PopupBaseEdit editor) => null;

        protected virtual SelectionEventMode GetSelectionEventMode(ISelectorEdit editor) => SelectionEventMode.MouseDown;

        protected virtual IEnumerable<CustomItem> GetCustomItems(LookUpEditBase editor) => Enumerable.Empty<CustomItem>();

        protected virtual bool ShowCustomItem(LookUpEditBase editor) => false;
    }

    public class ComboBoxStyleSettings : PopupBaseEditStyleSettings
    {
        protected virtual SelectionMode SelectionMode => SelectionMode.Single;

        protected virtual bool CloseOnMouseUp => true;
    }

    public class ListBoxEditStyleSettings : BaseEditStyleSettings
    {
        protected virtual SelectionMode GetSelectionMode(ListBoxEdit editor) => SelectionMode.Single;

        protected virtual IEnumerable<CustomItem> GetCustomItems(ListBoxEdit editor) => Enumerable.Empty<CustomItem>();

        protected virtual bool ShowCustomItem(ListBoxEdit editor) => false;
    }
}

namespace DevExpress.Xpf.Editors.Validation
{
    public enum InvalidValueBehavior
    {
        WaitForValidValue,
        AllowLeaveEditor
    }
}

namespace DevExpress.Xpf.Editors.Internal
{
    /// <summary>An editor that selects items from a list.</summary>
    public interface ISelectorEdit
    {
    }
}

namespace DevExpress.Xpf.Editors.Popups
{
    /// <summary>What a drop-down reports as it closes.</summary>
    public class ClosingPopupEventArgs : RoutedEventArgs
    {
        public ClosingPopupEventArgs(object source, PopupCloseMode closeMode, object editValue)
            : base(null, source)
        {
            CloseMode = closeMode;
            EditValue = editValue;
        }

        public PopupCloseMode CloseMode { get; }

        public object EditValue { get; set; }
    }
}

namespace DevExpress.Xpf.Editors.Themes
{
    public enum TextEditThemeKeys
    {
        BorderTemplate
    }

    /// <summary>{dxet:TextEditThemeKey ResourceKey=..., ThemeName=...} used as a resource key.</summary>
    public class TextEditThemeKeyExtension : Core.ThemeKeyExtensionBase<TextEditThemeKeys>
    {
    }
}
