using System.Windows;

namespace Ixrorio.DataViewer.Screens.Viewer.Import
{
    /// <summary>
    /// Interaction logic for SelectDatFileView.xaml
    /// </summary>
    public partial class SelectDatFileView : Window
    {
        public SelectDatFileView()
        {
            // Builds the window from its XAML.
            InitializeComponent();
        }
    }
}
