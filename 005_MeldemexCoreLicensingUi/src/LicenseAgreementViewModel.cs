/*
 * Backs the license-agreement dialog. On initialization it sets the localized title and fills both
 * URL properties from two overridable methods. Its commands either copy a URL to the clipboard or
 * open it through the shell. AgreeCommand closes the dialog with a true result and CancelCommand
 * closes it without one. LicenseViewModel reads that result from ShowDialog to decide between
 * accepting the agreement and shutting down.
 */
using System.Diagnostics;
using System.Windows;
using Meldemex.Core.Localization;
using Caliburn.Micro;

namespace Meldemex.Core.Licensing.Ui
{
    public class LicenseAgreementViewModel : Screen
    {
        public ILocalizedStrings LocalizedStrings { get; }

        public LicenseAgreementViewModel(ILocalizedStrings localizedStrings)
        {
            LocalizedStrings = localizedStrings;
        }

        /// <summary>
        /// Both URLs stay null until OnInitialize fills them, so a copy or launch command run
        /// before then passes null.
        /// </summary>
        public virtual string LicenseAgreementUrl { get; set; }
        public virtual string PrivacyPolicyUrl { get; set; }

        protected override void OnInitialize()
        {
            DisplayName = LocalizedStrings["license_agreement"];

            LicenseAgreementUrl = FullLicenseAgreementUrl();
            PrivacyPolicyUrl = FullPrivacyPolicyUrl();
        }

        public void CopyLicenseCommand()
        {
            Clipboard.SetData(DataFormats.Text, LicenseAgreementUrl);
        }

        public void CopyPrivacyPolicyCommand()
        {
            Clipboard.SetData(DataFormats.Text, PrivacyPolicyUrl);
        }

        public void LaunchLicenseCommand()
        {
            Process.Start(LicenseAgreementUrl);
        }

        public void LaunchPrivacyPolicyCommand()
        {
            Process.Start(PrivacyPolicyUrl);
        }

        public void AgreeCommand()
        {
            TryClose(true);
        }

        public void CancelCommand()
        {
            TryClose();
        }

        /// <summary>
        /// Subclasses can override these two methods to point the dialog at other documents;
        /// OnInitialize reads each of them once.
        /// </summary>
        protected virtual string FullLicenseAgreementUrl()
        {
            return "http://www.softwarevendor.example/about/legal/eula/";
        }

        protected virtual string FullPrivacyPolicyUrl()
        {
            return "http://www.softwarevendor.example/about/legal/privacy/";
        }
    }
}
