/*
 * Command holding one MetaPropertyKey, fixed after construction.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.PropertySources.Commands
{
    public class ConvertPickListToNormalFieldCommand
    {
        public ConvertPickListToNormalFieldCommand(MetaPropertyKey key)
        {
            Key = key;
        }

        public MetaPropertyKey Key { get; private set; }
    }
}
