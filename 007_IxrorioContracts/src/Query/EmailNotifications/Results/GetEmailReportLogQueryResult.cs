/*
 * Result holding at most one email report job log.
 */
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Query.EmailNotifications.Results
{
    public class GetEmailReportLogQueryResult
    {
        /// <summary>
        /// Computed from Log on each read; true only when Log is non-null.
        /// </summary>
        public bool ReportLogFound
        {
            get { return Log != null; }
        }

        public EmailReportJobLogData Log { get; set; }
    }
}
