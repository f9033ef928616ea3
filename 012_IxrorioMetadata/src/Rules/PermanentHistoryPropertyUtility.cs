/*
 * Decides whether a property counts as permanent history: it is true when the property's parent
 * key is assignable to the facility information parent, as resolved through the injected provider.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public class PermanentHistoryPropertyUtility : IPermanentHistoryPropertyUtility
    {
        private readonly IOwnerAssignableProvider _ownerAssignableProvider;

        public PermanentHistoryPropertyUtility(IOwnerAssignableProvider ownerAssignableProvider)
        {
            _ownerAssignableProvider = ownerAssignableProvider;
        }

        public bool IsPermanentHistoryProperty(MetaPropertyKey property)
        {
            return property.ParentKey.IsAssignableTo(Wkmk.FacilityInformation.AsMetaParentKey(), _ownerAssignableProvider);
        }
    }
}
