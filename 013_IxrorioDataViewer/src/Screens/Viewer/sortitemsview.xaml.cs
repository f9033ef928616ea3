/*
 * Code-behind for a WPF user control; its constructor only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    /// <summary>
    /// Interaction logic for SortItemsView.xaml
    /// </summary>
    public partial class SortItemsView : UserControl
    {
        public SortItemsView()
        {
            InitializeComponent();
        }
    }
}
