using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Meldemex.Core.Eventing;
using Meldemex.Core.Extensions;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Licensing.Ui;
using Meldemex.Core.Localization;
using Meldemex.Core.Reflection;
using Meldemex.Ui.Core.Commands;
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.MVVM;
using Caliburn.Micro;
using Ixrorio.DataViewer.Domain;

namespace Ixrorio.DataViewer.Screens.Help
{
	public class AboutViewModel : AutoScreen, IFlyoutViewModel
	{
		private readonly ILicenseManager _licenseManager;
		private readonly IPublishEvents _publisher;
		private readonly INotifyOfFlyoutMenuItem _notifyOfFlyoutMenuItem;
		private readonly AssemblyInformation _assemblyInformation;

		public AboutViewModel(IAssemblyInformationProvider assemblyInformationProvider, ILocalizedStrings localizedStrings,
			ILicenseManager licenseManager, IPublishEvents publisher, INotifyOfFlyoutMenuItem notifyOfFlyoutMenuItem)
		{
			_licenseManager = licenseManager;
			_publisher = publisher;
			_notifyOfFlyoutMenuItem = notifyOfFlyoutMenuItem;
			LocalizedStrings = localizedStrings;
			_assemblyInformation = assemblyInformationProvider.GetAssemblyInformation();
		}

		public ILocalizedStrings LocalizedStrings { get; set; }

		public bool CanClose => true;

		public virtual bool CanReleaseLicense => true;

		public virtual string DeviceId { get; protected set; }

		private string _activationId;
		public virtual string ActivationId
		{
			get { return _activationId; }
			// The setter keeps HasActivationId in step with the value, so null or empty hides the
			// product-key line in the clipboard text.
			set
			{
				_activationId = value;
				HasActivationId = !string.IsNullOrEmpty(_activationId);
			}
		}
		public virtual bool HasActivationId { get; set; }

		public void Initialize()
		{
			//get localized strings
			DisplayName = LocalizedStrings["about_survey_viewer"];

			// The license manager calls run off the UI thread. Their results are marshalled back
			// through Execute.OnUIThread before they touch the bound properties.
			Task.Run(() =>
			{
				var deviceid = _licenseManager.GetHostId();
				var status = _licenseManager.GetLicenseStatus();
				Execute.OnUIThread(() =>
				{
					DeviceId = deviceid;
					ActivationId = status.ActivationId.OriginalActivationId;
				});
			});
		}

		public void Close()
		{
			// The flyout menu item is notified before the screen itself is closed.
			_notifyOfFlyoutMenuItem.Close();
			TryClose(null);
		}

		public void ReleaseLicenseCommand()
		{
			// Publishing only raises the command. Whatever subscribes performs the release, and
			// the flyout closes right after publishing.
			_publisher.Publish(new ReleaseLicenseCommand());
			Close();
		}

		public string Date
		{
			get
			{
				if (!_assemblyInformation.Date.HasValue)
				{
					return string.Empty;
				}
				// Drops the time part and formats with the current culture's short date pattern
				// "d". A missing date gives an empty string.
				return _assemblyInformation.Date.Value.Date.ToString("d");
			}
		}

		public string BuildNumber => _assemblyInformation.BuildNumber;

		public string VersionNumber => _assemblyInformation.VersionNumber;

		public string CopyrightInformation => _assemblyInformation.Copyright;

		public string CompanyName => _assemblyInformation.CompanyName;

		public string ApplicationName => Constants.AppName;

		/// <summary>
		/// Builds a fixed block of "key: value" lines separated by dashed rules and replaces the
		/// clipboard contents with it as Unicode text. If the background license fetch has not
		/// finished yet, the Device ID line has no value. The Product Key block appears only when
		/// HasActivationId is true.
		/// </summary>
		public virtual void CopyToClipBoardCommand()
		{
			var sb = new StringBuilder();
			sb.AppendLine(MakeLine("Company", CompanyName));
			sb.AppendLine("--------------------------------------------------------------------");
			sb.AppendLine(MakeLine("ApplicationName", ApplicationName));
			sb.AppendLine("--------------------------------------------------------------------");
			sb.AppendLine(MakeLine("Version", VersionNumber));
			sb.AppendLine();
			sb.AppendLine(MakeLine("Date", Date));
			sb.AppendLine("--------------------------------------------------------------------");
			sb.AppendLine(MakeLine("Device ID", DeviceId));
			sb.AppendLine("--------------------------------------------------------------------");
			if (HasActivationId)
			{
				sb.AppendLine(MakeLine("Product Key", ActivationId));
				sb.AppendLine("--------------------------------------------------------------------");
			}
			Clipboard.Clear();
			Clipboard.SetData(DataFormats.UnicodeText, sb.ToString());
		}

		private string MakeLine(string key, object val)
		{
			// Pads the key to 20 characters so the values line up. For example, "Version" (7
			// characters) gets 13 trailing spaces before ": ".
			return "{0}: {1}".FormatWith(key.PadRight(20), val);
		}
	}
}
