/*
 * Checks a raw activation id against four patterns in turn, then turns the match into a result
 * with a normalized id, an environment and an optional server instance id. An id without an
 * environment suffix counts as production, and an unknown suffix makes the result invalid.
 */
using System;
using System.Text.RegularExpressions;
using Meldemex.Core.Localization;

namespace Meldemex.Core.Licensing.Contracts {
    public class ActivationIdValidator : IActivationIdValidator {
        protected readonly ILocalizedStrings localizedStrings;


        public ActivationIdValidator(ILocalizedStrings localizedStrings) {
            this.localizedStrings = localizedStrings;
        }

        public virtual ActivationIdValidationResult Validate(string activationId) {
            // Null, empty or blank input fails before any regex runs, with the same localized
            // message that every failure uses.
            if (string.IsNullOrEmpty(activationId) || string.IsNullOrWhiteSpace(activationId)) {
                return ActivationIdValidationResult.Invalid(localizedStrings["invalid_product_key_message"]);
            }

            // The core id is eight groups of four hex digits, each optionally followed by a
            // hyphen, so both the 32-digit form and the hyphenated 39-character form match.
            Regex p = new Regex("^(?<activationid>((\\d|[a-fA-F]){4}(-)?){8})$");
            Match m = p.Match(activationId);

            // A failed Match has Length 0, which drives the fallbacks: a bare id first, then a 5
            // to 15 character server suffix, then a 3 or 4 character environment suffix, then
            // both.
            if(m.Length == 0) {
                Regex p2 = new Regex("^(?<activationid>((\\d|[a-fA-F]){4}(-)?){8})-(?<server>\\w{5,15})$");
                m = p2.Match(activationId);
            }

            if (m.Length == 0) {
                Regex p2 = new Regex("^(?<activationid>((\\d|[a-fA-F]){4}(-)?){8})-(?<env>\\w{3,4})$");
                m = p2.Match(activationId);
            }

            if (m.Length == 0) {
                Regex p2 = new Regex("^(?<activationid>((\\d|[a-fA-F]){4}(-)?){8})-(?<env>\\w{3,4})-(?<server>\\w{5,15})$");
                m = p2.Match(activationId);
            }

            ActivationIdValidationStatus status = ActivationIdValidationStatus.Invalid;
            LicenseEnvironment environment = LicenseEnvironment.Unknown;
            string parsedActivationId = null;
            string message = null;


            // If no pattern matched, m is the last failed match, so every group below reports no
            // success and the result stays invalid with a null id.
            Group g = m.Groups["activationid"];
            if (g.Success) {
                parsedActivationId = g.Value;
                status = ActivationIdValidationStatus.Valid;
                environment = LicenseEnvironment.Production;
                parsedActivationId = Reformat(parsedActivationId);
            } else {
                message = localizedStrings["invalid_product_key_message"];
            }
            
            g = m.Groups["env"];
            if (g.Success) {
                // Example: "uat" gives Uat, "PRD" or "prod" give Production, and any other suffix
                // such as "TEST" makes the whole id invalid.
                switch (g.Value.ToUpperInvariant()) {
                    case "UAT":
                        environment = LicenseEnvironment.Uat;
                        break;
                    case "PRD":
                    case "PROD":
                        environment = LicenseEnvironment.Production;
                        break;
                    default:
                        status = ActivationIdValidationStatus.Invalid;
                        environment = LicenseEnvironment.Unknown;
                        message=localizedStrings["invalid_product_key_message"];
                        break;
                }
            }
            g = m.Groups["server"];
            // The server id is read apart from the environment check, so it is returned even when
            // an unknown environment made the status invalid.
            string serverInstanceId = g.Success ? g.Value : null;
            return new ActivationIdValidationResult(parsedActivationId, status, environment, serverInstanceId, activationId, message);
        }

        private string Reformat(string parsedActivationId) {
            if (parsedActivationId.Length == 39) {
                return parsedActivationId;
            }
            char[] output = new char[39];
            int outputPosition = 0;
            for (int i = 0; i < parsedActivationId.Length; i++) {
                // Output positions 4, 9, 14 and so on are separator slots, and a hyphen is
                // inserted there unless the input already has one, so "0123456789AB..." becomes
                // "0123-4567-89AB-...".
                if (outputPosition >= 4 && ((outputPosition - 4) % 5) == 0) {
                    if (parsedActivationId[i] != '-') {
                        output[outputPosition++] = '-';
                    }
                    output[outputPosition++] = parsedActivationId[i];
                } else {
                    output[outputPosition++] = parsedActivationId[i];
                }
            }
            return new string(output);
        }
    }
}
