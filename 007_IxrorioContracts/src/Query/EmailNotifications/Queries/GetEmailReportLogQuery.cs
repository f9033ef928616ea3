/*
 * Immutable query wrapping one job history record; the constructor stores it without a null check.
 */
using Ixrorio.Contracts.Query.JobService;

namespace Ixrorio.Contracts.Query.EmailNotifications.Queries
{
    public class GetEmailReportLogQuery
    {
        public JobsHistoryData Job { get; private set; }

        public GetEmailReportLogQuery(JobsHistoryData job)
        {
            Job = job;
        }
    }
}
