/*
 * Parameterless query; its type alone identifies the request, and it has no members.
 */
using Ixrorio.Contracts.Domain.EmailNotifications;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Query.EmailNotifications.Queries
{
    public class GetEmailReportLogsQuery
    {
    }
}
