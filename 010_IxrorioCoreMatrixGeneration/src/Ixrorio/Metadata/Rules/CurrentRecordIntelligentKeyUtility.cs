/*
 * Builds the intelligent key values that identify the current row after a property change. The
 * changed key comes first with the value passed in, followed by each other intelligent key read
 * through the caller's getValue callback. Next comes the parent Id pair from the foreign key
 * retriever. The facility Id is added last, only when a pipeline point, alpha point or series id
 * changed on a facility that allows multiple links.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Core.MatrixGeneration.MatrixProperties;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaFacilities;

namespace Ixrorio.Metadata.Rules
{
    public class CurrentRecordIntelligentKeyUtility : ICurrentRecordIntelligentKeyUtility
    {
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        private readonly IForeignKeyValueRetriever _foreignKeyValueRetriever;

        public CurrentRecordIntelligentKeyUtility(IForeignKeyValueRetriever foreignKeyValueRetriever,
            IMetaFacilityProvider metaFacilityProvider)
        {
            _foreignKeyValueRetriever = foreignKeyValueRetriever;
            _metaFacilityProvider = metaFacilityProvider;
        }

        public IEnumerable<IntelligentKeyValue> GetCurrentRowIntelligentKeyValues(MetaPropertyKey changedPropertyKey,
            object changedPropertyValue,
            FacilityCode facilityCode, System.Func<MatrixProperty, object> getValue, MetaPropertyKey[] otherIntelligentKeys)
        {
            // The changed property uses the value passed in rather than a value read through
            // getValue.
            var collection = new List<IntelligentKeyValue>
            {
                new IntelligentKeyValue
                {
                    PropertyKey = changedPropertyKey,
                    PropertyValue = changedPropertyValue
                }
            };

            // The array must not be null, since foreach would throw, while an empty array adds
            // nothing.
            foreach (var intelligentKey in otherIntelligentKeys)
            {
                collection.Add(new IntelligentKeyValue
                {
                    PropertyKey = intelligentKey,
                    PropertyValue = getValue(intelligentKey.ToMatrixProperty())
                });
            }

            IntelligentKeyValue foreignKeyValue = _foreignKeyValueRetriever.GetForeignKey(changedPropertyKey, facilityCode, getValue);

            // Added whatever the retriever returns, so the list always holds at least two entries.
            collection.Add(foreignKeyValue);

            var hasFacilityIdKeyRow = ((changedPropertyKey == Wkmk.Facility_Pipeline.Facility_PipelinePoint ||
                                       changedPropertyKey == Wkmk.Facility_Pipeline.Facility_PipelinePointAlpha ||
                                       changedPropertyKey == Wkmk.Facility_Pipeline.SeriesId));
            var allowsMultipleConnectionsToPipelinePoint =
                _metaFacilityProvider.GetFacilityAttribute<bool?>(facilityCode, x => x.AllowMultipleLinks) ?? false;

            if (hasFacilityIdKeyRow && allowsMultipleConnectionsToPipelinePoint)
            {
                //This is only valid for Pipeline to PipelinePoint connections
                collection.Add(GetFacilityIdKey(getValue));
            }

            return collection;
        }

        /// <summary>
        /// Reads the row's Facility.Id through the same callback the other keys use.
        /// </summary>
        private static IntelligentKeyValue GetFacilityIdKey(System.Func<MatrixProperty, object> getValue)
        {
            var facilityIdKey = Wkmk.Facility.Id;
            var facilityIdValue = getValue(facilityIdKey.ToMatrixProperty());

            return new IntelligentKeyValue
            {
                PropertyKey = facilityIdKey,
                PropertyValue = facilityIdValue
            };
        }
    }
}
