/*
 * Builds the license server URL for a parsed activation ID by first choosing between the
 * compliance instance endpoint and the device services endpoint, then between the production and
 * UAT hosts. The tenant host is a fixed constant, and the compliance form also embeds the server
 * instance id. Any environment other than Production or UAT raises NotSupportedException.
 */
namespace Meldemex.Core.Licensing.Contracts
{
	using System;

	public class LicenseServerUrlLocationProvider : ILicenseServerUrlLocationProvider
	{
		private const string host = "sampletenant";

		private const string uatUrl = "https://{0}-uat.flexnetoperations.com/flexnet/operationsportal/deviceservices";

		private const string prodUrl = "https://{0}.flexnetoperations.com/flexnet/operationsportal/deviceservices";

		private const string clsUatUrlFormatter = "https://{0}-uat.compliance.flexnetoperations.com/instances/{1}/request";

		private const string clsProdUrlFormatter = "https://{0}.compliance.flexnetoperations.com/instances/{1}/request";

		private const string invalidEnvironmentFormatter = "The Environment member {0} is not supported";
		
		public string GetLicenseServerUrl(ParsedActivationId parsedActivationId)
		{
			// When injection is detected, the URL names the server instance; for example,
			// Production with instance id "abc" fills the compliance production template with the
			// host and "abc".
			if (parsedActivationId.ServerInstanceInjectionDetected) {

				switch (parsedActivationId.Environment) {
				    case LicenseEnvironment.Production:
				        return String.Format(clsProdUrlFormatter, host, parsedActivationId.ServerInstanceId);

				    case LicenseEnvironment.UAT:
				        return String.Format(clsUatUrlFormatter, host, parsedActivationId.ServerInstanceId);

				}

				// Reached only when neither case returned, and the message shows the unsupported
				// environment value.
				throw new NotSupportedException(String.Format(invalidEnvironmentFormatter, parsedActivationId.Environment));
			}
			else
			{
				switch (parsedActivationId.Environment)
				{
					case LicenseEnvironment.Production:
						return String.Format(prodUrl, host);

					case LicenseEnvironment.UAT:
						return String.Format(uatUrl, host);

				}

				throw new NotSupportedException(String.Format(invalidEnvironmentFormatter, parsedActivationId.Environment));
			}
		}
	}
}
