/*
 * Carries only a MetaParentKey, set after the parameterless constructor; the class holds no logic.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.ChangeTracking
{
    public class DisableChangeTrackingForMetaParentCommand
    {
        public MetaParentKey MetaParent { get; set; }

        public DisableChangeTrackingForMetaParentCommand()
        {
        }
    }
}
