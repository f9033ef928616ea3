/*
 * Contract supplying meta property overrides as a sequence of MetaPropertyOverrideData entries.
 */
namespace Ixrorio.Metadata.MetaProperties.Overrides
{
    using System.Collections.Generic;
    using Contracts.Metadata.MetaProperties;

    public interface IMetadataPropertyOverrideProvider
    {
        IEnumerable<MetaPropertyOverrideData> GetMetadataPropertyOverrides();
    }
}
