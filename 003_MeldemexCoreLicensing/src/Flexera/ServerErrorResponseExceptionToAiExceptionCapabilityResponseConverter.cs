/*
 * Maps a licensing-server ElvavelException onto a typed capability response by testing its message
 * and status details against known failure texts in a fixed order, returning true at the first
 * match. Unmatched failures leave the out response null and return false, so callers can fall back
 * to other handling. User-facing text is looked up by key in the injected localized strings.
 */
using System;
using System.Linq;
using VelriVia;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Localization;

namespace Meldemex.Core.Licensing.Flexera
{
	public class ServerErrorResponseExceptionToAiExceptionCapabilityResponseConverter : IServerErrorResponseExceptionToAiExceptionCapabilityResponseConverter
	{
		private const uint RequestDataInvalidErrorCode = 0x70000006;

		private readonly ILocalizedStrings _localizedStrings;
		public ServerErrorResponseExceptionToAiExceptionCapabilityResponseConverter(ILocalizedStrings localizedStrings)
		{
			_localizedStrings = localizedStrings;
		}

		public bool TryConvertExceptionToStatus(IAiCapabilityRequestOptions requestOptions, ElvavelException ex, out IAiExceptionCapabilityResponse capabilityResponse)
		{
			capabilityResponse = null;
			// Lowering the message once makes every Contains test below case-insensitive, since
			// all search phrases are written in lower case.
			var elvavelExceptionMessageInLowerInvariantDefensively = ex.Message.ToLowerInvariant();
			if (elvavelExceptionMessageInLowerInvariantDefensively.Contains("host's uuid does not match expected uuid for that host id"))
			{
				capabilityResponse = new AiExceptionCapabilityResponse(requestOptions, ex, AiExceptionCapabilityResponseType.InvalidDeviceId, _localizedStrings["license_device_id_problem_message"]);
				return true;
			}

			if (elvavelExceptionMessageInLowerInvariantDefensively.Contains("request missing expected uuid"))
			{
				// A missing-UUID failure is still reported as handled, but this constructor is
				// given no response type or localized text.
				capabilityResponse = new AiExceptionCapabilityResponse(requestOptions, ex);
				return true;
			}

			if (elvavelExceptionMessageInLowerInvariantDefensively.Contains("the remote name could not be resolved"))
			{
				capabilityResponse = new AiExceptionCapabilityResponse(requestOptions, ex, AiExceptionCapabilityResponseType.ServerUnavailable, _localizedStrings["license_server_could_not_be_reached"]);
				return true;
			}

			// Plain substring match: any message containing timeout lands here, unless an earlier
			// phrase matched first.
			if (elvavelExceptionMessageInLowerInvariantDefensively.Contains("timeout"))
			{
				capabilityResponse = new AiExceptionCapabilityResponse(requestOptions, ex, AiExceptionCapabilityResponseType.ServerUnavailable, _localizedStrings["license_server_request_timeout"]);
				return true;
			}

			// Matched by exception subtype and code rather than message text, so only an
			// InsufficientDataException with exactly this code qualifies.
			if (ex is InsufficientDataException idEx && idEx.Code == RequestDataInvalidErrorCode)
			{
				capabilityResponse = new AiExceptionCapabilityResponse(requestOptions, ex, AiExceptionCapabilityResponseType.CorruptResponse, _localizedStrings["license_server_response_altered"]);
				return true;
			}

			if (MaximumBorrowIntervalErrorDetected(ex.StatusInformation.ToArray()))
			{
				capabilityResponse = new AiExceptionCapabilityResponse(requestOptions, ex, AiExceptionCapabilityResponseType.MaximumBorrowIntervalTooLarge);
				return true;
			}

			return false;
		}

		/// <summary>
		/// True only when a single Error-coded status has both phrases in its details; statuses
		/// with other codes are skipped, and an empty list gives false.
		/// </summary>
		private bool MaximumBorrowIntervalErrorDetected(IStatusInformation[] statuses)
		{
			foreach (var s in statuses)
			{
				if (s.Code == MessageStatusCode.Error)
				{
					var detailsInLowerInvariantDefensively = s.Details.ToLowerInvariant();
					if (detailsInLowerInvariantDefensively.Contains("unable to access these feature definitions for activation id") && detailsInLowerInvariantDefensively.Contains("the attribute maximum borrow interval was not expected"))
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
