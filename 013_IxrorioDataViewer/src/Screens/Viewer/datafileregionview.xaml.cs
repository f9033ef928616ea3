/*
 * Code-behind for a WPF user control; its constructor only loads the XAML layout and holds no
 * logic.
 */
using System.Windows;
using System.Windows.Controls;
using Meldemex.Ui.Core.MVVM;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    /// <summary>
    /// Interaction logic for DataFileRegionView.xaml
    /// </summary>
    public partial class DataFileRegionView : UserControl
    {
        public DataFileRegionView()
        {
            InitializeComponent();
        }
    }
}
