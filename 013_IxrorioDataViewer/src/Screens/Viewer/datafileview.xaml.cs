/*
 * Code-behind for a WPF user control; its constructor only loads the XAML-defined layout, and no
 * other behaviour lives here.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Ui.Controls.Common;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    /// <summary>
    /// Interaction logic for DataFileView.xaml
    /// </summary>
    public partial class DataFileView : UserControl
    {
        public DataFileView()
        {
            InitializeComponent();
        }
    }
}
