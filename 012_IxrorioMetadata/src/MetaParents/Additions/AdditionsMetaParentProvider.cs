/*
 * Builds a two-level table of metadata-parent attributes from addition records in the repository,
 * keyed first by parent name and then by attribute name. All records are read inside a transaction
 * boundary and converted to MetaParentsItem objects. Each item's property dictionary is then
 * spread into one attribute entry per key.
 */
namespace Ixrorio.Metadata.MetaParents.Additions
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Meldemex.Core.Collections;
    using Meldemex.Core.Container;
    using Meldemex.Core.Container.Scanning;
    using Meldemex.Core.Data;
    using Metadata.MetaParents.Installed;
    using Metadata.MetaProperties;

    /// <summary>
    /// Provides BootstrapMetadataParent objects from metadata additions.
    /// </summary>
    [ExcludeFromScan]
    public class AdditionsMetaParentProvider : MetaParentProviderBase, IAdditionsMetaParentProvider
    {
        private readonly IFactory<ITransactionBoundary> transactionBoundaryFactory;
        private readonly IMetadataParentAdditionToMetaParentItemConverter mpiConverter;
        private readonly IMetaParentsItemToPropertyDictionaryConverter dictionaryConverter;

        /// <summary>
        /// Initializes a new instance of AdditionsMetaParentProvider.
        /// </summary>
        /// <param name="transactionBoundaryFactory">The transaction boundary factory.</param>
        /// <param name="mpiConverter">The mpi converter.</param>
        /// <param name="dictionaryConverter">The dictionary converter.</param>
        public AdditionsMetaParentProvider(
            IFactory<ITransactionBoundary> transactionBoundaryFactory,
            IMetadataParentAdditionToMetaParentItemConverter mpiConverter,
            IMetaParentsItemToPropertyDictionaryConverter dictionaryConverter)
        {
            this.transactionBoundaryFactory = transactionBoundaryFactory;
            this.mpiConverter = mpiConverter;
            this.dictionaryConverter = dictionaryConverter;
        }

        /// <summary>
        /// Initialize attribute dictionary.
        /// </summary>
        /// <returns>BootstrapMetadataParentAttribute dictionary.</returns>
        protected override TwoDimHashtable<string, string, BootstrapMetadataParentAttribute> Initialize()
        {
            TwoDimHashtable<string, string, BootstrapMetadataParentAttribute> dim =
                new TwoDimHashtable<string, string, BootstrapMetadataParentAttribute>(true);

            IList<MetaParentAddition> results = null;
            // ToList inside the callback makes the repository read happen while the boundary is
            // active, not later. ReadUncommitted lets that read see changes that are not yet
            // committed.
            this.transactionBoundaryFactory.Create().Execute((c, targs) =>
            {
                var repo = c.Get<IMetaParentAdditionRepository>();
                results = repo.GetAll().ToList();
            }, IsolationLevel.ReadUncommitted);

            // The conversion runs after the boundary has returned, on the list already held in
            // memory.
            var metadataParents = results.Select(x => this.mpiConverter.Convert(x)).ToList();
            foreach (MetaParentsItem item in metadataParents)
            {
                this.InitAttributes(item, dim);
            }

            return dim;
        }

        private void InitAttributes(
            MetaParentsItem item,
            TwoDimHashtable<string, string, BootstrapMetadataParentAttribute> dim)
        {
            // Each item becomes a map of names to values, and each entry becomes one attribute.
            // For example, an item named P whose map holds keys A and B fills the cells [P, A] and
            // [P, B].
            IDictionary<string, object> dictionary = this.dictionaryConverter.Convert(item);
            foreach (KeyValuePair<string, object> atribute in dictionary)
            {
                // The item name serves as the first key and is also stored inside the attribute.
                // The value is kept exactly as the converter returned it.
                dim[item.Name, atribute.Key] =
                    new BootstrapMetadataParentAttribute(item.Name, atribute.Key, atribute.Value);
            }
        }
    }
}
