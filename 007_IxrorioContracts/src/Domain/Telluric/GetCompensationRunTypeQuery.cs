/*
 * Asks for the types of several compensation runs, given by their ids.
 */
using System;

namespace Ixrorio.Contracts.Domain.Telluric
{
    public class GetCompensationRunTypeQuery
    {
        public Guid[] CompensationRunIds { get; set; }
    }
}
