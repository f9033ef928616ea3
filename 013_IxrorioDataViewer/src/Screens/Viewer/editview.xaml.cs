/*
 * Code-behind for a WPF window; its constructor only loads the XAML layout, so all behaviour is
 * elsewhere.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using Meldemex.Ui.Core.MVVM;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    /// <summary>
    /// Interaction logic for EditView.xaml
    /// </summary>
    public partial class EditView : Window 
    {
        public EditView()
        {
            InitializeComponent();
        }
    }
}
