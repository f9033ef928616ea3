// Stand-in for DevExpress WPF (commercial, not served here): only the members the project calls,
// written from its callers, on WPF's own base classes, with no drawing (nothing is exported here).
using System.Windows;

namespace DevExpress.Xpf.Printing
{
    public enum TargetType
    {
        None,
        Text,
        Panel
    }

    /// <summary>Attached settings that say how an element is exported when printed.</summary>
    public static class ExportSettings
    {
        public static readonly DependencyProperty TargetTypeProperty = Dp.RegisterAttached("TargetType", typeof(ExportSettings), TargetType.None);
        public static readonly DependencyProperty BorderThicknessProperty = Dp.RegisterAttached("BorderThickness", typeof(ExportSettings), new Thickness(0));

        public static TargetType GetTargetType(DependencyObject element) => (TargetType)element.GetValue(TargetTypeProperty);

        public static void SetTargetType(DependencyObject element, TargetType value) => element.SetValue(TargetTypeProperty, value);

        public static Thickness GetBorderThickness(DependencyObject element) => (Thickness)element.GetValue(BorderThicknessProperty);

        public static void SetBorderThickness(DependencyObject element, Thickness value) => element.SetValue(BorderThicknessProperty, value);
    }
}
