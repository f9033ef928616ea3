/*
 * Carries the outcome of checking an activation id: the parsed parts inherited from
 * ParsedActivationId, plus a validation status and a user-facing message.
 */
namespace Meldemex.Core.Licensing.Contracts {
    public class ActivationIdValidationResult : ParsedActivationId {
        /// <summary>
        /// Builds a failure with no parsed id, server id or original input, so the base class sets
        /// ServerInstanceInjectionDetected to false.
        /// </summary>
        public static ActivationIdValidationResult Invalid(string message) {
            return new ActivationIdValidationResult(null, ActivationIdValidationStatus.Invalid,
                LicenseEnvironment.Unknown, null, null,message);
        }

        public ActivationIdValidationResult(string activationId, ActivationIdValidationStatus status,
            LicenseEnvironment environment, string serverInstanceId, string originalActivationId,
            string message) : base(activationId, environment, serverInstanceId, originalActivationId) {
            Status = status;
            Message = message;
        }

        public ActivationIdValidationStatus Status { get; }

        public string Message { get; }
    }
}
