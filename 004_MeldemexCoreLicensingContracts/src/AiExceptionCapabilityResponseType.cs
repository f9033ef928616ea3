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
        InvalidDeviceId
    }
}
