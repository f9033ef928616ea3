/*
 * Builds the three-string-key table of BootstrapMetadataPropertyAttribute entries, which
 * Initialize returns.
 */
using Meldemex.Core.Collections;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IFlattenMetaPropertiesProviderDataInitializer
    {
        ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> Initialize();
    }
}
