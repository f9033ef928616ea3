using Meldemex.Core.Licensing.Contracts;
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
	/// <summary>
	/// Handles ElvavelException; returns false and a null response when the failure is not recognised.
	/// </summary>
	public interface IServerErrorResponseExceptionToAiExceptionCapabilityResponseConverter
	{
		bool TryConvertExceptionToStatus(IAiCapabilityRequestOptions requestOptions, ElvavelException ex, out IAiExceptionCapabilityResponse capabilityResponse);
	}
}
