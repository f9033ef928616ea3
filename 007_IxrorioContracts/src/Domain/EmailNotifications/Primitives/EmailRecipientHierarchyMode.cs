/*
 * Two recipient hierarchy modes: ByHierarchySecurity is 0, ByRecipientSelection is 1.
 */
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public enum EmailRecipientHierarchyMode
    {
        ByHierarchySecurity = 0,

        ByRecipientSelection = 1
    }
}
