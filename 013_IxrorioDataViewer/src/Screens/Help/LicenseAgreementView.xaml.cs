using System.Windows;

namespace Ixrorio.DataViewer.Screens.Help
{
	/// <summary>
	/// Interaction logic for LicenseAgreementView.xaml
	/// </summary>
	public partial class LicenseAgreementView : Window
	{
	}
}
