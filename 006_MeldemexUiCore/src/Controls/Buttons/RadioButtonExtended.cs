using System.Windows;
using System.Windows.Controls;

namespace Meldemex.Ui.Core.Controls.Buttons
{
    /// <summary>
    /// A radio button whose checked state can be bound two ways through IsCheckedReal: a plain
    /// IsChecked binding is dropped when another button of the group unchecks this one.
    /// </summary>
    public class RadioButtonExtended : RadioButton
    {
        public static readonly DependencyProperty IsCheckedRealProperty = DependencyProperty.Register(
            "IsCheckedReal", typeof(bool?), typeof(RadioButtonExtended),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((RadioButtonExtended)d).IsChecked = (bool?)e.NewValue));

        public bool? IsCheckedReal
        {
            get { return (bool?)GetValue(IsCheckedRealProperty); }
            set { SetValue(IsCheckedRealProperty, value); }
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            IsCheckedReal = true;
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            IsCheckedReal = false;
        }
    }
}
