/*
 * Result listing email report job logs; Logs is null until a caller assigns it.
 */
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Query.EmailNotifications.Results
{
    public class GetEmailReportLogsQueryResult
    {
        public EmailReportJobLogData[] Logs { get; set; }
    }
}
