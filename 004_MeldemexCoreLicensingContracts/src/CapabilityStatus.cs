namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// The status of the presence of a license file.
    /// </summary>
    public enum CapabilityStatus
    {
        /// <summary>
        /// Status unknown, to determined. This is the default value when instantiating
        /// a new CapabilityResponse object
        /// </summary>
        Status,

        /// <summary>
        /// The license is valid
        /// </summary>
        Valid,

        /// <summary>
        /// The license isn't valid
        /// </summary>
        Invalid,

        /// <summary>
        /// The activation id has already been used
        /// </summary>
        AlreadyUsed,

        /// <summary>
        /// The license has expired
        /// </summary>
        Expired,

        /// <summary>
        /// The license was released.
        /// </summary>
        Released,

        /// <summary>
        /// The product was unable to release the license
        /// </summary>
        UnableToRelease,

        /// <summary>
        /// The license server is offline or unreachable
        /// </summary>
        ServerUnavailable,

        /// <summary>
        /// The license server returned a corrupt licensing response (eg. the saved version from the cache is corrupted)
        /// </summary>
        CorruptResponse,

        /// <summary>
        /// The product has returned the concurrent license
        /// </summary>
        ConcurrentLicenseReturned,

        /// <summary>
        /// The product was was unable to return the concurrent license
        /// </summary>
        UnableToReturnConcurrentLicense,

        /// <summary>
        /// The license server returned an unknown error
        /// </summary>
        UnknownError,

        /// <summary>
        /// The license server returned a retry error
        /// </summary>
        RetryRequest,

        /// <summary>
        /// No device ID is available
        /// </summary>
        InvalidDeviceId,

        /// <summary>
        /// The device ID belongs to a different organisation
        /// </summary>
        WrongOrganization
    }
}
