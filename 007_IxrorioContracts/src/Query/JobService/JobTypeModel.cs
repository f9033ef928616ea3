/*
 * Pairs a JobType with a display name. ToString returns DisplayName, so string conversion gives
 * that text, or null when it is unset.
 */
using Ixrorio.Contracts.Domain.JobService;

namespace Ixrorio.Contracts.Query.JobService
{
    public class JobTypeModel
    {
        public string DisplayName { get; set; }

        public JobType JobType { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
