// Stand-in for DevExpress WPF (commercial, not served here): only the members the project calls,
// written from its callers, on WPF's own base classes, with no drawing.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors.Settings
{
    public enum EditSettingsHorizontalAlignment
    {
        Default,
        Right
    }

    /// <summary>
    /// Describes an editor for a grid column. Values go onto an editor in AssignToEditCore, each
    /// through SetValueFromSettings, which copies a value only when it was set on the settings.
    /// </summary>
    public class BaseEditSettings : DependencyObject
    {
        public bool AllowNullInput { get; set; }

        public EditSettingsHorizontalAlignment HorizontalContentAlignment { get; set; }

        protected virtual void AssignToEditCore(IBaseEdit edit)
        {
        }

        protected void SetValueFromSettings(DependencyProperty property, Action setValue)
        {
            if (ReadLocalValue(property) != DependencyProperty.UnsetValue)
            {
                setValue();
            }
        }
    }

    public class TextEditSettings : BaseEditSettings
    {
        public static readonly DependencyProperty AllowSpinOnMouseWheelProperty = Dp.Register(nameof(AllowSpinOnMouseWheel), typeof(TextEditSettings), true);

        public bool AllowSpinOnMouseWheel { get => (bool)GetValue(AllowSpinOnMouseWheelProperty); set => SetValue(AllowSpinOnMouseWheelProperty, value); }
        public bool AcceptsReturn { get; set; }
        public MaskType MaskType { get; set; }
        public string Mask { get; set; }
        public bool MaskUseAsDisplayFormat { get; set; }
        public int MaxLength { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public bool ShowTooltipForTrimmedText { get; set; }
        public TextTrimming TextTrimming { get; set; }
    }

    public class MemoEditSettings : TextEditSettings
    {
        public bool MemoAcceptsReturn { get; set; }
        public bool MemoAcceptsTab { get; set; }
        public bool ShowIcon { get; set; } = true;
        public double PopupWidth { get; set; }
        public double PopupHeight { get; set; }
        public ScrollBarVisibility MemoHorizontalScrollBarVisibility { get; set; }
        public ScrollBarVisibility MemoVerticalScrollBarVisibility { get; set; }
        public TextWrapping MemoTextWrapping { get; set; }
        public bool IsTextEditable { get; set; } = true;
    }

    public class SpinEditSettings : TextEditSettings
    {
        public static readonly DependencyProperty MinValueProperty = Dp.Register<decimal?>(nameof(MinValue), typeof(SpinEditSettings));
        public static readonly DependencyProperty MaxValueProperty = Dp.Register<decimal?>(nameof(MaxValue), typeof(SpinEditSettings));
        public static readonly DependencyProperty IsFloatValueProperty = Dp.Register(nameof(IsFloatValue), typeof(SpinEditSettings), true);

        public decimal? MinValue { get => (decimal?)GetValue(MinValueProperty); set => SetValue(MinValueProperty, value); }
        public decimal? MaxValue { get => (decimal?)GetValue(MaxValueProperty); set => SetValue(MaxValueProperty, value); }
        public bool IsFloatValue { get => (bool)GetValue(IsFloatValueProperty); set => SetValue(IsFloatValueProperty, value); }
    }

    public class ComboBoxEditSettings : TextEditSettings
    {
    }

    public class ListBoxEditSettings : BaseEditSettings
    {
    }
}

namespace DevExpress.Xpf.Editors.Helpers
{
    using DevExpress.Xpf.Editors.Settings;

    /// <summary>Registry of custom editors: which editor and settings types go together, and how to make each.</summary>
    public class EditorSettingsProvider
    {
        private readonly Dictionary<Type, Func<IBaseEdit>> _editorBySettings = new Dictionary<Type, Func<IBaseEdit>>();
        private readonly Dictionary<Type, Func<BaseEditSettings>> _settingsByEditor = new Dictionary<Type, Func<BaseEditSettings>>();

        public static EditorSettingsProvider Default { get; } = new EditorSettingsProvider();

        public void RegisterUserEditor(Type editorType, Type editSettingsType, Func<IBaseEdit> createEditor, Func<BaseEditSettings> createEditSettings)
        {
            _editorBySettings[editSettingsType] = createEditor;
            _settingsByEditor[editorType] = createEditSettings;
        }
    }
}
