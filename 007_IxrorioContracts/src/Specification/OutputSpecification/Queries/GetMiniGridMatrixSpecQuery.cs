/*
 * Requests a mini-grid matrix specification for a parent ActiveFso, narrowed by output class type,
 * facility code and user id.
 */
using System;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Queries
{
    public class GetMiniGridMatrixSpecQuery
    {
        public ActiveFso ParentFso { get; set; }
        public OutputClassType OutputClassType { get; set; }
        public FacilityCode FacilityCode { get; set; }
        public Guid UserId { get; set; }
    }
}
