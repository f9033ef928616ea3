/*
 * Query input that pairs facility Guids with a single active FSO id.
 */
using System;

namespace Ixrorio.Contracts.Query.FieldComputer.Queries
{
    public class GetFieldComputerPromptsQuery
    {
        public Guid[] FacilityIds { get; set; }
        public Guid ActiveFsoId { get; set; }
    }
}
