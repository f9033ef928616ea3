using System.Windows.Controls;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
	/// <summary>
	/// Interaction logic for ColumnChooserView.xaml
	/// </summary>
	public partial class ColumnChooserView : UserControl
	{
		/// <summary>
		/// The constructor calls no InitializeComponent, so nothing from the XAML markup is loaded
		/// here.
		/// </summary>
		public ColumnChooserView() {
		}
	}
}
