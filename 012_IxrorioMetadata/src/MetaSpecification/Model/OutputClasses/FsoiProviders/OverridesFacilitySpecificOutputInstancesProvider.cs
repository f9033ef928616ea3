/*
 * Loads all stored filter overrides once, lazily, into a dictionary keyed by instance id, and
 * GetOverride answers with the prepared filter or null. At load time each record's definition is
 * deserialized and its date literal values are processed to short date. Callers therefore receive
 * filters that have already been processed. Nothing reloads the index, so overrides stored after
 * the first lookup are not seen by this object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Data;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Metadata.Filters;
// ReSharper disable UnusedAutoPropertyAccessor.Local

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    [ExcludeFromScan]
    public class OverridesFacilitySpecificOutputInstancesProvider : IOverridesFacilitySpecificOutputInstancesProvider
    {
        /// <summary>
        /// In-memory form of one override record, holding the deserialized filter instead of its
        /// serialized text.
        /// </summary>
        private class FacilitySpecificOutputInstanceOverrideIndex
        {
            public virtual Guid FsoInstanceId { get; set; }

            public virtual FilterData FilterDefinition { get; set; }
        }

        private class Index
        {
            public readonly Dictionary<Guid, FacilitySpecificOutputInstanceOverrideIndex> ByFsoiId = new Dictionary<Guid, FacilitySpecificOutputInstanceOverrideIndex>();
        }

        private readonly IObjectSerializer _objectSerializer;
        private readonly IFilterDataDateLiteralProcessor _filterDataDateLiteralProcessor;
        private readonly Lazy<Index> _index;
        private readonly IFactory<ITransactionBoundary> _transactionFactory;

        public OverridesFacilitySpecificOutputInstancesProvider(IObjectSerializer objectSerializer, IFilterDataDateLiteralProcessor filterDataDateLiteralProcessor, IFactory<ITransactionBoundary> transactionFactory)
        {
            _objectSerializer = objectSerializer;
            _filterDataDateLiteralProcessor = filterDataDateLiteralProcessor;
            _transactionFactory = transactionFactory;
            // The first GetOverride call triggers the database read; if that read throws, Lazy's
            // default mode caches the exception for later calls.
            _index = new Lazy<Index>(Initializer);
        }

        private Index Initializer()
        {
            var index = new Index();
            var overrides = _transactionFactory
                .Create()
                .Execute((c, a) => c.Get<IFacilitySpecificOutputInstanceOverrideRepository>().GetAll(), IsolationLevel.ReadUncommitted)
                .Select(CreateFsoi)
                .ToArray();

            foreach (var over in overrides)
            {
                // A later override for the same variant id replaces an earlier one.
                index.ByFsoiId[over.FsoInstanceId] = over;
            }

            return index;
        }

        public FilterData GetOverride(Guid fsoiId)
        {
            if (!_index.Value.ByFsoiId.TryGetValue(fsoiId, out var fso))
            {
                return null;
            }

            // Returns the cached FilterData object itself, so every caller for the same id shares
            // one instance.
            return fso.FilterDefinition;
        }

        private FacilitySpecificOutputInstanceOverrideIndex CreateFsoi(FacilitySpecificOutputInstanceOverride @override)
        {
            var filterData = _objectSerializer.Deserialize<FilterData>(@override.SerializedFilterDefinition);
            // The processor's result is not used; the stored object is the same filterData passed
            // in here.
            _filterDataDateLiteralProcessor.ProcessDateLiteralValuesToShortDate(filterData);
            return new FacilitySpecificOutputInstanceOverrideIndex
            {
                FsoInstanceId = @override.FsoInstanceId,
                FilterDefinition = filterData
            };
        }
    }
}
