/*
 * Asks whether a row's intelligent key values would duplicate another row's. The constructor fixes
 * every value except FacilityCode, which keeps a public setter.
 */
using System;
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class DuplicateIntelligentKeyCheckingQuery
    {
        public MetaPropertyKey ChangedPropertyKey { get; private set; }
        public Guid? OwnerSystemId { get; private set; }
        public FacilityCode FacilityCode { get; set; }
        /// <summary>
        /// The array reference is stored as passed, so later changes to its elements show through;
        /// the elements compare by value and key.
        /// </summary>
        public IntelligentKeyValue[] IntelligentKeyValues { get; private set; }
        public bool IsMaintenance { get; private set; }

        public DuplicateIntelligentKeyCheckingQuery(MetaPropertyKey changedPropertyKey, Guid? ownerSystemId, FacilityCode facilityCode, IntelligentKeyValue[] currentRowIkv, bool isMaitenance)
        {
            ChangedPropertyKey = changedPropertyKey;
            OwnerSystemId = ownerSystemId;
            FacilityCode = facilityCode;
            IntelligentKeyValues = currentRowIkv;
            IsMaintenance = isMaitenance;
        }
    }
}
