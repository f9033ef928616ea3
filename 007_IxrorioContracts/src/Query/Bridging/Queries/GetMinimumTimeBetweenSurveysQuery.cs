/*
 * Asks for the minimum time between surveys for a facility code, a set of facility ids and a
 * location identifier format.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetMinimumTimeBetweenSurveysQuery
    {
        public FacilityCode FacilityCode { get; set; }

        public IEnumerable<Guid> FacilityIds { get; set; }

        public string LocationIdentifierFormat { get; set; }
    }
}
