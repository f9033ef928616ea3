/*
 * Carries the request for an edit output: the active selection, the requesting user, the options
 * mode and the facility codes to include.
 */
using Ixrorio.Contracts.Specification;
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.DataOutput.Queries
{
    public class GetEditOutputQuery
    {
        public ActiveFso ActiveFso { get; set; }
        public Guid UserId { get; set; }
        public OutputOptionsMode OptionsMode { get; set; }
        public FacilityCode[] FacilityCodes { get; set; }
    }
}
