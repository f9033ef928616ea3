// Stand-in for DevExpress WPF (commercial, not served here): only the members the project calls,
// written from its callers, on WPF's own base classes, with no drawing (no menus are shown).
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.Bars
{
    /// <summary>Wraps its content and owns the bar items that menus refer to by name.</summary>
    public class BarManager : Decorator
    {
        public BarItemCollection Items { get; } = new BarItemCollection();
    }

    public class BarItemCollection : ObservableCollection<BarItem>
    {
        /// <summary>The item with this Name, or null.</summary>
        public BarItem this[string name] => this.FirstOrDefault(item => item.Name == name);
    }

    /// <summary>A command item of a bar or menu.</summary>
    public class BarItem : FrameworkContentElement
    {
        public static readonly DependencyProperty ContentProperty = Dp.Register<object>(nameof(Content), typeof(BarItem));
        public static readonly DependencyProperty CommandProperty = Dp.Register<ICommand>(nameof(Command), typeof(BarItem));
        public static readonly DependencyProperty CommandParameterProperty = Dp.Register<object>(nameof(CommandParameter), typeof(BarItem));

        public object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>A place in a menu that shows the bar item named BarItemName.</summary>
    public class BarItemLink : DependencyObject
    {
        public string BarItemName { get; set; }
    }

    public class BarButtonItemLink : BarItemLink
    {
    }
}
