using System;

namespace Ixrorio.Contracts.Domain.JobService
{
    /// <summary>
    /// Import is 0 and is the default value.
    /// </summary>
    public enum JobDirection
    {
        Import = 0,
        Export = 1,

        /// <remarks>
        /// Used for Operations Type Jobs for Administration Purposes such as Maintenance Jobs
        /// </remarks>
        NotApplicable = 2
    }
}
