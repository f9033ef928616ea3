/*
 * Converts a MetaParentsItem into a name-to-value dictionary of its properties.
 */
using System.Collections.Generic;


namespace Ixrorio.Metadata.MetaParents.Installed
{
    public interface IMetaParentsItemToPropertyDictionaryConverter
    {
        IDictionary<string, object> Convert(MetaParentsItem instance);
    }
}
