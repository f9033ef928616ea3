/*
 * Reports a CommException as server unavailable when its inner exception is a web, protocol,
 * WebSocket or socket failure. Any other inner exception, or none, returns false with a null
 * response.
 */
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Localization;
using VelriVia;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;

namespace Meldemex.Core.Licensing.Flexera
{
	public class ServerResponseExceptionToAiExceptionCapabilityResponseConverter : IServerResponseExceptionToAiExceptionCapabilityResponseConverter
	{
		private readonly ILocalizedStrings _localizedStrings;
		public ServerResponseExceptionToAiExceptionCapabilityResponseConverter(ILocalizedStrings localizedStrings)
		{
			_localizedStrings = localizedStrings;
		}

		public bool TryConvertExceptionToStatus(IAiCapabilityRequestOptions requestOptions, CommException ex, out IAiExceptionCapabilityResponse capabilityResponse)
		{
			capabilityResponse = null;
			if (!((ex.InnerException is WebException) || (ex.InnerException is ProtocolViolationException) || (ex.InnerException is WebSocketException) || (ex.InnerException is SocketException)))
			{
				return false;
			}

			// The exception's full ToString text, which includes inner exception details, is
			// inserted into the localized message as a literal argument.
			capabilityResponse = new AiExceptionCapabilityResponse(requestOptions, ex, AiExceptionCapabilityResponseType.ServerUnavailable, _localizedStrings.GetWithArgsAsLiterals("license_server_exception_while_executing_xxx", ex.ToString()));
			return true;
		}
	}
}
