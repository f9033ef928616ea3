/*
 * Command holding one MetaPropertyKey, which stays publicly settable.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.PropertySources.Commands
{
    public class ConvertNormalFieldToPicklistCommand
    {
        public ConvertNormalFieldToPicklistCommand(MetaPropertyKey key)
        {
            Key = key;
        }

        public MetaPropertyKey Key { get; set; }
    }
}
