namespace Ixrorio.Contracts.Domain.JobService
{
    /// <summary>
    /// Undetermined is 0, so an unset status means the service could not be reached.
    /// </summary>
    public enum JobServiceLicenseStatus
    {
        /// <summary>
        /// Don't have a transport.  this is probably a client problem, like the service isn't running or portnumber specified is invalid.
        /// </summary>
        Undetermined,

        /// <summary>
        /// We are able to send a message to the service, but the service's license check reports license is invalid.
        /// </summary>
        NotValid,

        /// <summary>
        /// We are able to send a message to the service and the service's license check reports license is valid.
        /// </summary>
        Valid
    }
}
