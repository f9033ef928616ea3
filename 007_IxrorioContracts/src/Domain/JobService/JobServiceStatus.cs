namespace Ixrorio.Contracts.Domain.JobService
{
    /// <summary>
    /// NotRunning is 0 and is the default value.
    /// </summary>
    public enum JobServiceStatus
    {
        /// <summary>
        /// Don't have a transport.  this is probably a client problem, like the service isn't running or portnumber specified is invalid.
        /// </summary>
        NotRunning, // 0

        /// <summary>
        /// We are able to send a message to the service.
        /// </summary>
        Running // 1
    }
}
