using System.Windows.Controls;

namespace Ixrorio.DataViewer.Screens.Help
{
	/// <summary>
	/// Interaction logic for AboutView.xaml
	/// </summary>
	public partial class AboutView : UserControl
	{
	}
}
