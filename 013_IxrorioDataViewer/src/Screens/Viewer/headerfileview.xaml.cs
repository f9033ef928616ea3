/*
 * Code-behind for a WPF user control; its constructor only loads the XAML layout and adds nothing
 * else.
 */
using DevExpress.Xpf.LayoutControl;
using System.Windows;
using System.Windows.Controls;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    /// <summary>
    /// Interaction logic for HeaderFileView.xaml
    /// </summary>
    public partial class HeaderFileView : UserControl
    {
        public HeaderFileView()
        {
            InitializeComponent();
        }
    }
}
