/*
 * Loads all property overrides inside a transaction boundary and maps each one to a
 * MetaPropertyOverrideData, copying AttributeValue into Value.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Metadata.MetaProperties;
using Ixrorio.Core.Domain;
using Ixrorio.Metadata.MetaModules;
using Ixrorio.Core.Primitives;
using Meldemex.Core.Data;

namespace Ixrorio.Metadata.MetaProperties.Overrides
{
    public class MetadataPropertyOverrideProvider : IMetadataPropertyOverrideProvider
    {
        private readonly IFactory<ITransactionBoundary> _transactionFactory;

        public MetadataPropertyOverrideProvider(IFactory<ITransactionBoundary> transactionFactory)
        {
            _transactionFactory = transactionFactory;
        }

        public IEnumerable<MetaPropertyOverrideData> GetMetadataPropertyOverrides()
        {
            // ToArray runs inside the delegate, so every row is read while the boundary is open.
            // ReadUncommitted lets the read see changes that other transactions have not yet
            // committed instead of waiting on their locks.
            return _transactionFactory.Create().Execute(
                (c, a) => c.Get<IBulkMetaPropertyOverrideRepository>().GetAll()
                    .Select(x => new MetaPropertyOverrideData
                    {
                        AttributeName = x.AttributeName,
                        ParentName = x.ParentName,
                        PropertyName = x.PropertyName,
                        Value = x.AttributeValue
                    }).ToArray(), IsolationLevel.ReadUncommitted);
        }
    }
}
