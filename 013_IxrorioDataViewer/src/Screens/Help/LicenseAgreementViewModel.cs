/*
 * View model for the license agreement dialog. On initialization it reads the full text of
 * license.txt, which the path locator finds using "Installer". Agreeing closes the dialog with
 * true and cancelling closes it with null, so callers can tell the two outcomes apart.
 */
using System.IO;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.Core.IO;

namespace Ixrorio.DataViewer.Screens.Help
{
	public class LicenseAgreementViewModel : AutoScreen
	{
		private readonly IPathLocator _pathLocator;
		public ILocalizedStrings LocalizedStrings { get; set; }

		public LicenseAgreementViewModel(ILocalizedStrings localizedStrings,
			IPathLocator pathLocator)
		{
			_pathLocator = pathLocator;
			LocalizedStrings = localizedStrings;
			DisplayName = LocalizedStrings["license_agreement"];
		}

		public virtual string Text { get; set; }

		protected override void OnInitialize()
		{
			// Text is filled inside a SuppressNotifyPropertyChanged scope.
			using (SuppressNotifyPropertyChanged())
			{
				Text = File.ReadAllText(FullLicenseAgreementPath());
			}
		}

		public void AgreeCommand()
		{
			TryClose(true);
		}

		public void CancelCommand()
		{
			TryClose(null);
		}

		private string FullLicenseAgreementPath()
		{
			// The path locator resolves the file from its name plus the "Installer" location hint.
			return _pathLocator.FindPath("license.txt", "Installer");
		}
	}
}
