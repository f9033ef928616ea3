/*
 * Flattens two parent sources, installed and additions, into one two-dimensional table keyed by
 * parent name and attribute name, which the base class gets from Initialize. The attribute names
 * are the public property names of MetaParentsItem, read by reflection. Each parent listed by a
 * source gets one BootstrapMetadataParentAttribute per name, holding the value that source returns
 * for it.
 */
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Metadata.MetaParents.Additions;
using Ixrorio.Metadata.MetaParents.Installed;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaParents
{
    [ExcludeFromScan]
    public class FlattenedMetaParentProvider : MetaParentProviderBase, IFlattenedMetaParentProvider
    {
        private readonly IInstalledMetaParentProvider _installedMetaParentProvider;
        private readonly IAdditionsMetaParentProvider _additionsMetaParentProvider;

        public FlattenedMetaParentProvider(IInstalledMetaParentProvider installedMetaParentProvider,
            IAdditionsMetaParentProvider additionsMetaParentProvider)
        {
            _installedMetaParentProvider = installedMetaParentProvider;
            _additionsMetaParentProvider = additionsMetaParentProvider;
        }

        protected override TwoDimHashtable<string, string, BootstrapMetadataParentAttribute> Initialize()
        {
            var result = new TwoDimHashtable<string, string, BootstrapMetadataParentAttribute>(true);
            var attributes = typeof(MetaParentsItem).GetProperties().Select(x => x.Name).ToArray();

            // Installed parents are written before additions, so where both sources list the same
            // parent, the additions' value for each attribute is the one assigned last.
            InitializeParents(attributes, result, _installedMetaParentProvider);
            InitializeParents(attributes, result, _additionsMetaParentProvider);
            return result;
        }

        private void InitializeParents(string[] attributes,
            TwoDimHashtable<string, string, BootstrapMetadataParentAttribute> dim,
            IMetaParentProviderBase parentProvider)
        {
            foreach (var parent in parentProvider.GetParents())
            {
                InitializeAttributes(parentProvider, attributes, parent, dim);
            }
        }

        private  void InitializeAttributes(IMetaParentProviderBase parentProvider,
            string[] attributes,
            string parent,
            TwoDimHashtable<string, string, BootstrapMetadataParentAttribute> dim)
        {
            // Each parent gets one cell per attribute name, whatever value the source returns for
            // that name.
            foreach (var attribute in attributes)
            {
                var value = parentProvider.GetAttributeValue(parent, attribute);
                dim[parent,attribute] = new BootstrapMetadataParentAttribute(parent, attribute, value);
            }
        }
    }
}
