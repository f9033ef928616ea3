/*
 * Immutable query carrying a single date limit, set only through the constructor and read-only
 * afterwards.
 */
using System;

namespace Ixrorio.Contracts.Query.EmailNotifications.Queries
{
    public class GetEmailReportLogByDateLimitQuery
    {
        public DateTime DateLimit { get; private set; }

        public GetEmailReportLogByDateLimitQuery(DateTime dateLimit)
        {
            DateLimit = dateLimit;
        }
    }
}
