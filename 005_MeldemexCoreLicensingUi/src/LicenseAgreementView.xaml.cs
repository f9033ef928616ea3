using System.Windows.Controls;

namespace Meldemex.Core.Licensing.Ui
{
    /// <summary>
    /// Interaction logic for LicenseAgreementView.xaml
    /// </summary>
    public partial class LicenseAgreementView : UserControl
    {
        public LicenseAgreementView()
        {
            InitializeComponent();
        }
    }
}
