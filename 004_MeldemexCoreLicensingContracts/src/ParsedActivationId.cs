/*
 * Holds the parts of an activation id after parsing: the normalized id, its environment, an
 * optional server instance id and the raw input.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts {
    public class ParsedActivationId {
        public ParsedActivationId(string activationId, LicenseEnvironment environment, string serverInstanceId, string originalActivationId) {
            ActivationId = activationId;
            Environment = environment;
            ServerInstanceId = serverInstanceId;
            OriginalActivationId = originalActivationId;
            // Set once at construction and true for any non-empty server id, such as the 5 to 15
            // character suffix the validator extracts.
            ServerInstanceInjectionDetected = !string.IsNullOrEmpty(serverInstanceId);
        }

        public string OriginalActivationId { get; }

        public string ActivationId { get; }

        public LicenseEnvironment Environment { get; }

        public string ServerInstanceId { get; }

        public bool ServerInstanceInjectionDetected { get; }
    }
}
