using System.Windows;
using System.Windows.Controls;
using Ixrorio.DataViewer.Ui.Core.Helpers;
using Ixrorio.DataViewer.Ui.Core.Screens;

namespace Ixrorio.DataViewer.Screens.Shell
{
    /// <summary>
    /// Interaction logic for ShellView.xaml
    /// </summary>
    public partial class ShellView : UserControl
    {
        public ShellView()
        {
        }
    }
}
