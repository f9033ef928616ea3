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

        /// <summary>
        /// The server refused a feature's maximum borrow interval. It is neither retried nor
        /// treated as offline: no status strategy handles it, so it ends as an exception status.
        /// </summary>
        MaximumBorrowIntervalTooLarge
    }
}
