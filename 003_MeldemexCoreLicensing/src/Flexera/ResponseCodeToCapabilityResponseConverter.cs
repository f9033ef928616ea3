/*
 * Turns a response status into a capability status and a user-facing message for one activation
 * ID. The message starts as the code description and the details joined by a period, and some
 * codes replace it or wrap it with localized text. At the end, every case-insensitive occurrence
 * of "activation id" is replaced with the localized product_key string.
 */
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Localization;
using System;
using System.Text.RegularExpressions;

namespace Meldemex.Core.Licensing.Flexera
{
    public class ResponseCodeToCapabilityResponseConverter : IResponseCodeToCapabilityResponseConverter
    {
        readonly ILocalizedStrings _localizedStrings;

        public ResponseCodeToCapabilityResponseConverter(ILocalizedStrings localizedStrings)
        {
            this._localizedStrings = localizedStrings;
        }

        public CapabilityResponseStatus ConvertCodeToCapabilityResponse(ParsedActivationId activationId, IAiResponseStatus status)
        {

            var replaceActivationId = this._localizedStrings["product_key"];
            var regex = new Regex($"activation id", RegexOptions.IgnoreCase);

            CapabilityStatus s;
            var message = $"{status.CodeDescription}. {status.Details}";

            switch (status.Code)
            {
                case AiMessageStatusCode.AllFeaturesLicenses:
                case AiMessageStatusCode.GoodCapabilityResponse:
                case AiMessageStatusCode.GoodCapabilityRequest:
                case AiMessageStatusCode.LicenseManagementServerWillSendDeactivationConfirmationCode:
                    s = CapabilityStatus.Valid;
                    break;

                case AiMessageStatusCode.ActivationIdDoesNotExist:
                    var regEx404 = new Regex("404 not found", RegexOptions.IgnoreCase);
                    // For this code the details text decides the outcome: a 404 match means the
                    // server was unreachable, a match of "all features ... are expired" means
                    // Expired, and anything else is Invalid. For example, details of "All features
                    // for X are expired" give Expired. Details must not be null here, since
                    // Regex.IsMatch throws on null input.
                    if(regEx404.IsMatch(status.Details))
                    {
                        s = CapabilityStatus.ServerUnavailable;
                    }
                    else
                    {
                        var regexExpirePart = new Regex("all features .* are expired", RegexOptions.IgnoreCase);
                        s = regexExpirePart.IsMatch(status.Details) ? CapabilityStatus.Expired : CapabilityStatus.Invalid;
                    }
                    break;

                case AiMessageStatusCode.BadStringFormatEncountered:
                    // This code is reported as Expired and keeps the server's own message.
                    s = CapabilityStatus.Expired;
                    break;

                case AiMessageStatusCode.ActivationIdAlreadyFulfilled:
                case AiMessageStatusCode.ActivationIdNotFulfilled:
                case AiMessageStatusCode.ActivationQuantityAlreadyConsumed:
                case AiMessageStatusCode.NoIdenticalLicenseFound:
                    s = CapabilityStatus.Invalid;
                    break;

                case AiMessageStatusCode.DeviceAssociatedWithOrganizationNotListedInEntitlement:
                    // The server's text is replaced entirely by a localized message for this case.
                    message = this._localizedStrings["device_associated_with_org_not_listed_in_entitlement"];
                    s = CapabilityStatus.WrongOrganization;
                    break;

                case AiMessageStatusCode.OlderVersionActionsFailed:
                    s = CapabilityStatus.UnknownError;
                    break;

                case AiMessageStatusCode.LicenseServerUnavailable:
                case AiMessageStatusCode.CommunicationFailure:
                case AiMessageStatusCode.HostNotFound:
                case AiMessageStatusCode.ConnectionFailure:
                case AiMessageStatusCode.ConnectionTimeout:
                    s = CapabilityStatus.ServerUnavailable;
                    break;

                default:
                    // Any code not listed above keeps the server text, wrapped in the localized
                    // unknown-error template.
                    message = this._localizedStrings.GetWithArgsAsLiterals("license_unknown_error_xxx", message);
                    s = CapabilityStatus.UnknownError;
                    break;
            }

            // Runs on every branch, localized messages included. For example, "Activation ID 12
            // not found" becomes the product_key text followed by " 12 not found".
            message = regex.Replace(message, replaceActivationId);
            return new CapabilityResponseStatus(activationId, s, message);
        }
    }
}
