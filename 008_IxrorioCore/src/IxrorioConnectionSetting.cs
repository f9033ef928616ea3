/*
 * Reads the connection-setting file path from app.config when the object is constructed.
 */
using System.Configuration;
using Meldemex.Core.Settings;

namespace Ixrorio.Core
{
	public class IxrorioConnectionSetting : IIxrorioConnectionSetting, IApplicationSetting
	{
		/// <summary>
		/// A missing or empty IxrorioConnectionSetting.File value throws
		/// ConfigurationErrorsException, so no instance exists without a file path.
		/// </summary>
		public IxrorioConnectionSetting()
		{
			var file = ConfigurationManager.AppSettings["IxrorioConnectionSetting.File"];
			if (string.IsNullOrEmpty(file))
				throw new ConfigurationErrorsException("The IxrorioConnectionSetting.File setting in app.config is missing.");
			File = file;
		}

		public string File { get; set; }
	}
}
