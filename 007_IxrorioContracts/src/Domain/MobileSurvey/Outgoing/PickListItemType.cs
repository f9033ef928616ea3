/*
 * Two pick list item kinds: Normal is 0, ManualEntry is 1.
 */
using Meldemex.Core.Enumeration;

namespace Ixrorio.Contracts.Domain.MobileSurvey.Outgoing
{
    public enum PickListItemType
    {
        Normal = 0,
        ManualEntry = 1
    }
}
