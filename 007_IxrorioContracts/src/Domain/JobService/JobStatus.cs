/*
 * Two-value enumeration, OK with 1 and Error with 2; the private constructor prevents other
 * instances.
 */
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.JobService
{
    public class JobStatus : Enumeration<JobStatus>
    {
        private JobStatus(int value, string displayName)
            : base(value, displayName)
        {
        }
        
        public static JobStatus OK = new JobStatus(1, "OK");
        public static JobStatus Error = new JobStatus(2, "Error");
    }
}
