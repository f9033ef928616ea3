// Stand-in for DevExpress WPF (commercial, not served here): only the members the project calls,
// written from its callers, on WPF's own panels, with no drawing.
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>Lays its children out one under another.</summary>
    public class LayoutControl : StackPanel
    {
    }

    /// <summary>
    /// Lays its children out in a row that wraps. One child may be the maximized element;
    /// setting it raises MaximizedElementChanged (it does not change the layout here).
    /// </summary>
    public class FlowLayoutControl : WrapPanel
    {
        public static readonly DependencyProperty AllowItemMovingProperty = Dp.Register(nameof(AllowItemMoving), typeof(FlowLayoutControl), true);
        public static readonly DependencyProperty MaximizedElementProperty = Dp.Register<FrameworkElement>(nameof(MaximizedElement), typeof(FlowLayoutControl),
            null, (d, e) => ((FlowLayoutControl)d).MaximizedElementChanged?.Invoke(d,
                new ValueChangedEventArgs<FrameworkElement>((FrameworkElement)e.OldValue, (FrameworkElement)e.NewValue)));

        public bool AllowItemMoving { get => (bool)GetValue(AllowItemMovingProperty); set => SetValue(AllowItemMovingProperty, value); }
        public FrameworkElement MaximizedElement { get => (FrameworkElement)GetValue(MaximizedElementProperty); set => SetValue(MaximizedElementProperty, value); }

        public event EventHandler<ValueChangedEventArgs<FrameworkElement>> MaximizedElementChanged;
    }

    public class TileLayoutControl : FlowLayoutControl
    {
    }

    public class GroupBox : System.Windows.Controls.GroupBox
    {
    }
}
