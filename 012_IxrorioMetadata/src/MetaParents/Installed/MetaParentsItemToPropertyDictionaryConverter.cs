using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaParents.Installed
{
    /// <summary>
    /// Every attribute of the item, unset ones included, keyed by attribute name.
    /// </summary>
    public class MetaParentsItemToPropertyDictionaryConverter : IMetaParentsItemToPropertyDictionaryConverter
    {
        private readonly IMetaParentInfoTypeInfoProvider _typeInfoProvider;

        public MetaParentsItemToPropertyDictionaryConverter(IMetaParentInfoTypeInfoProvider typeInfoProvider)
        {
            _typeInfoProvider = typeInfoProvider;
        }

        public IDictionary<string, object> Convert(MetaParentsItem instance)
        {
            return _typeInfoProvider.GetAttributeNames().ToDictionary(x => x, x => _typeInfoProvider.GetAttributeValue(instance, x));
        }
    }
}
