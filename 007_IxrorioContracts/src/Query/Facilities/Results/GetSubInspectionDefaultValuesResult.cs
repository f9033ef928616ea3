/*
 * Returns arrays of property names and values keyed by Guid, plus a list of missing
 * sub-facilities, each paired with a field name.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.Facilities.DataProcessing;

namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class GetSubInspectionDefaultValuesResult
    {
        public MissingSubFacility[] MissingSubFacilities { get; set; }

        public IDictionary<Guid, PropertyNameAndValue[]> DefaultValues { get; set; }
    }

    /// <summary>
    /// Immutable pair of a sub-facility id and a field name, set by the constructor.
    /// </summary>
    public class MissingSubFacility
    {
        public MissingSubFacility(Guid subFacilityId, string ixrorioFieldName)
        {
            SubFacilityId = subFacilityId;
            IxrorioFieldName = ixrorioFieldName;
        }

        public Guid SubFacilityId { get; private set; }
        public string IxrorioFieldName { get; private set; }
    }
}
