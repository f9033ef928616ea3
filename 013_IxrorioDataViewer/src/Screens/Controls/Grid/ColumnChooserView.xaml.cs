using System.Linq;
using System.Windows.Controls;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
	/// <summary>
	/// Interaction logic for ColumnChooserView.xaml
	/// </summary>
	public partial class ColumnChooserView : UserControl
	{
		/// <summary>
		/// The constructor calls InitializeComponent, so the XAML markup is loaded
		/// here.
		/// </summary>
		public ColumnChooserView() {
			InitializeComponent();
		}

		/// <summary>
		/// The selected columns go to the view model, which decides whether they can be moved.
		/// </summary>
		private void ReadingColumnsSelectionChanged(object sender, SelectionChangedEventArgs e) {
			((ColumnChooserViewModel)DataContext).SetSelections(((ListBox)sender).SelectedItems.Cast<object>());
		}
	}
}
