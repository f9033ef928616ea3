using Ixrorio.Contracts.Specification;
using System;

namespace Ixrorio.Contracts.DataOutput.Queries
{
    /// <summary>
    /// Get the list of available layouts and sorts for a given FSO id 
    /// Also the default layout, sort and active fso selections for the user
    /// </summary>
    public class GetDataOutputQuery
    {
        /// <summary>
        /// Identifies which facility-specific output the lists and defaults are for.
        /// </summary>
        public ActiveFso ActiveFso { get; set; }
        public Guid UserId { get; set; }
        public OutputOptionsMode OptionsMode { get; set; }
    }
}
