/*
 * Command carrying one property override plus a flag that defaults to false.
 */
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Contracts.Domain.PropertySources.Commands
{
    public class AddMetaPropertyOverrideCommand
    {
        /// <summary>
        /// Both values are fixed once constructed.
        /// </summary>
        public MetaPropertyCustomizationOverride PropertyOverride { get; private set; }
        public bool SkipCacheExpiration { get; private set; }

        public AddMetaPropertyOverrideCommand(MetaPropertyCustomizationOverride propertyOverride, bool skipCacheExpiration = false)
        {
            PropertyOverride = propertyOverride;
            SkipCacheExpiration = skipCacheExpiration;
        }
    }
}
