using System.Windows;
using System.Windows.Controls;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public partial class DataHistoryFileView : UserControl
    {             
        public DataHistoryFileView()
        {
            // Loads the XAML content; named elements stay null until this runs.
            this.InitializeComponent();
        }

    }
}
