/*
 * Returns friendly info for a facility code paired with either a meta parent key or a data level;
 * the two overloads take their arguments in different orders.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Resolvers
{
    public interface IPropertyFriendlyInfoProvider
    {
        PropertyFriendlyInfo GetPropertyFriendlyInfoFor(MetaParentKey metaParentKey, FacilityCode facilityCode);
        PropertyFriendlyInfo GetPropertyFriendlyInfoFor(FacilityCode facilityCode, DataLevel dataLevel);
    }
}
