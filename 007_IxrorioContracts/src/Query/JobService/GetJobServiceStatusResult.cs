/*
 * Status snapshot of the job service: a status text with an optional timestamp, the service and
 * license status, and sequences of current jobs and job history records, both exposed as
 * IEnumerable.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.JobService;

namespace Ixrorio.Contracts.Query.JobService
{
    public class GetJobServiceStatusResult
    {
        public string JobStatus { get; set; }

        public JobServiceStatus JobServiceStatus { get; set; }

        public DateTime? JobStatusDateTime { get; set; }

        public JobServiceLicenseStatus LicenseStatus { get; set; }

        public IEnumerable<CurrentJobData> CurrentJobs { get; set; }

        public IEnumerable<JobsHistoryData> JobsHistoryData { get; set; }
    }
}
