namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Kinds of failure reported when no usable server response was obtained.
    /// </summary>
    public enum AiExceptionCapabilityResponseType
    {
        FailedForceUuid,
        ServerUnavailable,
        CorruptResponse,
        FailedRetry,
        InvalidDeviceId,

        /// <summary>
        /// A raw transport failure (socket, web, protocol); handled like ServerUnavailable.
        /// </summary>
        NetworkIssue,

        // The licence-server processor's names for the members above.
        LicenseServerOrNetworkProblem = ServerUnavailable,
        ActivationIdOrLicenseServerMismatch = InvalidDeviceId,
        LicenseServerResponseAltered = CorruptResponse,
        MaximumBorrowIntervalTooLarge = FailedRetry
    }
}
