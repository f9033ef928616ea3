/*
 * A job due to run: its Guid, direction, scheduled execution time, job type and optional user
 * profile id.
 */
using System;
using Ixrorio.Contracts.Domain.JobService;

namespace Ixrorio.Contracts.Query.JobService
{
    public class DueJob
    {
        public Guid Id { get; set; }

        public JobDirection Direction { get; set; }

        public DateTime ScheduledExecutionTime { get; set; }

        public JobType JobType { get; set; }

        public Guid? UserProfileId { get; set; }
    }
}
