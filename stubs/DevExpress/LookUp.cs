// Stand-in for DevExpress WPF (commercial, not served here): only the members the project calls,
// written from its callers, on WPF's own base classes, with no drawing.
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Grid.LookUp
{
    /// <summary>A drop-down editor whose list shows several columns per item.</summary>
    public class LookUpEdit : LookUpEditBase
    {
        public static readonly DependencyProperty AutoPopulateColumnsProperty = Dp.Register(nameof(AutoPopulateColumns), typeof(LookUpEdit), true);

        public bool AutoPopulateColumns { get => (bool)GetValue(AutoPopulateColumnsProperty); set => SetValue(AutoPopulateColumnsProperty, value); }
    }

    public class LookUpEditSettings : TextEditSettings
    {
    }

    public class LookUpEditStyleSettings : PopupBaseEditStyleSettings
    {
    }
}
