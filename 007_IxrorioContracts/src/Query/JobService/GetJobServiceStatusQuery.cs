/*
 * Query input for job service status: a queue view, a JobTypeModel and a beginning date.
 */
using System;

namespace Ixrorio.Contracts.Query.JobService
{
    public class GetJobServiceStatusQuery
    {
        public JobServiceQueueView JobServiceQueueView { get; set; }

        public JobTypeModel JobTypeModel { get; set; }

        public DateTime BeginningDate { get; set; }
    }
}
