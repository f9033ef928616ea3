/*
 * Defines an icon control fed by PackIconDataFactory.Create, and an abstract control declaring
 * UpdateData.
 */
using System.Windows;

namespace Meldemex.Ui.Core.MaterialDesign
{
    public class PackIcon : PackIconBase<PackIconKind>
    {
        static PackIcon()
        {
            // Makes WPF resolve this control's default theme style by its own type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PackIcon), new FrameworkPropertyMetadata(typeof(PackIcon)));
        }
        public PackIcon() : base(PackIconDataFactory.Create)
        {
            
        }

    }
    public abstract class PackIconBase : System.Windows.Controls.Control
    {
        internal abstract void UpdateData();
    }
}
