/*
 * Two report hierarchy modes: ByRecipient is 0, ByReportSelection is 1.
 */
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public enum EmailReportHierarchyMode
    {
        ByRecipient = 0,

        ByReportSelection = 1
    }
}
