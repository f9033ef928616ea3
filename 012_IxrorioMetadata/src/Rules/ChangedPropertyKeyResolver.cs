/*
 * Redirects a change key for dependent-rule handling. The key is rewritten only when its parent is
 * assignable to TestPointMaintenance and its property name equals that of
 * FacilityMaintenanceRepairFoundDateTime. In that case the result is a key for TestPointRepairCode
 * under the TestPointMaintenance parent. Every other key is returned unchanged.
 */
using Ixrorio.Core;
using static Ixrorio.Metadata.Lanretec;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Metadata.Rules
{
    public class ChangedPropertyKeyResolver : IChangedPropertyKeyResolver
    {
        private readonly IOwnerAssignableProvider _ownerAssignableProvider;

        public ChangedPropertyKeyResolver(IOwnerAssignableProvider ownerAssignableProvider)
        {
            _ownerAssignableProvider = ownerAssignableProvider;
        }

        public Core.Primitives.MetaPropertyKey Resolve(Core.Primitives.MetaPropertyKey changedPropertKey)
        {
            var metaParentKey = TestPointMaintenance.AsMetaParentKey();

            if (!metaParentKey.IsAssignableFrom(changedPropertKey.ParentKey, _ownerAssignableProvider))
            {
                return changedPropertKey;
            }

            var propertyName = FacilityMaintenance.FacilityMaintenanceRepairFoundDateTime.PropertyName;

            // Only the property name is compared. The returned key uses the TestPointMaintenance
            // parent key, not the original parent.
            if (changedPropertKey.PropertyName == propertyName)
            {
                var caption = TestPointMaintenance.TestPointRepairCode.PropertyName;
                return new Core.Primitives.MetaPropertyKey(metaParentKey, caption);
            }

            return changedPropertKey;
        }
    }
}
