/*
 * Carries a facility identifier paired with its facility code as one result row.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.FieldComputer.Results
{
    public class FacilityCodeQueryResult
    {
        public Guid FacilityId { get; set; }

        public FacilityCode FacilityCode { get; set; }
    }
}
