using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaParents.Installed
{
    /// <summary>
    /// Provides BootstrapMetadataParent objects from the installed parent items.
    /// </summary>
    [ExcludeFromScan]
    public class InstalledMetaParentProvider : MetaParentProviderBase, IInstalledMetaParentProvider
    {
        private readonly IInstalledMetaParentDataLoader dataLoader;
        private readonly IMetaParentsItemToPropertyDictionaryConverter dictionaryConverter;

        public InstalledMetaParentProvider(IInstalledMetaParentDataLoader dataLoader,
            IMetaParentsItemToPropertyDictionaryConverter dictionaryConverter)
        {
            this.dataLoader = dataLoader;
            this.dictionaryConverter = dictionaryConverter;
        }

        protected override TwoDimHashtable<string, string, BootstrapMetadataParentAttribute> Initialize()
        {
            var dim = new TwoDimHashtable<string, string, BootstrapMetadataParentAttribute>(true);
            foreach (var item in this.dataLoader.GetParents())
            {
                foreach (var attribute in this.dictionaryConverter.Convert(item))
                {
                    dim[item.Name, attribute.Key] = new BootstrapMetadataParentAttribute(item.Name, attribute.Key, attribute.Value);
                }
            }
            return dim;
        }
    }
}
