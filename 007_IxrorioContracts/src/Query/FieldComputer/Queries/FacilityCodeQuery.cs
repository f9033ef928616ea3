/*
 * Query input that carries an array of facility Guids whose facility codes are wanted.
 */
using System;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;


namespace Ixrorio.Contracts.Query.FieldComputer.Queries
{
    public class FacilityCodeQuery
    {
        public Guid[] FacilityIds { get; set; }
    }
}
