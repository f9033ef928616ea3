/*
 * Result carrying an array of email report job logs, which is null until assigned.
 */
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;
using Ixrorio.Contracts.Query.JobService;

namespace Ixrorio.Contracts.Query.EmailNotifications.Results
{
    public class GetEmailReportLogByDateLimitQueryResult
    {
        public EmailReportJobLogData[] Logs { get; set; }
    }
}
