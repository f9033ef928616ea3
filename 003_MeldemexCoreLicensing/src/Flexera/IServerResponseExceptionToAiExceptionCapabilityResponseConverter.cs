/*
 * Contract for turning a CommException into a capability response, with the return value telling
 * whether the exception was recognised.
 */
using Meldemex.Core.Licensing.Contracts;
using VelriVia;

namespace Meldemex.Core.Licensing.Flexera
{
	public interface IServerResponseExceptionToAiExceptionCapabilityResponseConverter
	{
		bool TryConvertExceptionToStatus(IAiCapabilityRequestOptions requestOptions, CommException ex, out IAiExceptionCapabilityResponse capabilityResponse);
	}
}
