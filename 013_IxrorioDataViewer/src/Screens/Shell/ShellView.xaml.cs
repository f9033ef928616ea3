using System.Windows;
using System.Windows.Controls;

namespace Ixrorio.DataViewer.Screens.Shell
{
    /// <summary>
    /// Interaction logic for ShellView.xaml
    /// </summary>
    public partial class ShellView : UserControl
    {
        public ShellView()
        {
            InitializeComponent();
        }
    }
}
