/*
 * Contract that picks the license server URL for a parsed activation ID.
 */
namespace Meldemex.Core.Licensing.Contracts
{
	public interface ILicenseServerUrlLocationProvider
	{
		string GetLicenseServerUrl(ParsedActivationId parsedActivationId);
	}
}
