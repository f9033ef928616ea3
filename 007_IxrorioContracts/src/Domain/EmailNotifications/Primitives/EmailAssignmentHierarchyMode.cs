/*
 * Two assignment hierarchy modes: ByReport is 0, ByAssignmentSelection is 1.
 */
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public enum EmailAssignmentHierarchyMode
    {
        ByReport = 0,

        ByAssignmentSelection = 1
    }
}
