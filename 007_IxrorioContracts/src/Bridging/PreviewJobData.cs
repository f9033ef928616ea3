/*
 * Carries one import job's preview: its id and state, the target table key, the column mappings, a
 * record count and per-state counts for each table.
 */
using Ixrorio.Contracts.Domain.JobService;
using Ixrorio.Core.Primitives;
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Bridging
{
    /// <summary>
    /// Each member is a distinct power of two, so states combine with bitwise OR, e.g. Rejected |
    /// Warning is 18.
    /// </summary>
    [Flags]
    public enum StatePerTable
    {
        New = 1,
        Rejected = 2,
        Redundant = 4,
        Superfluous = 8,
        Warning = 16,
        Reformatted = 32,
        Normalized = 64
    }

    public class PreviewJobData
    {
        #region Properties

        public Guid JobId { get; set; }

        public ImportJobState ImportJobState { get; set; }

        public MetaParentKey DataItemTableKey { get; set; }

        public JobColumnMappingData[] Mappings { get; set; }

        /// <summary>
        /// Outer key is a state; inner dictionary maps a string to a count. A combined flag value
        /// such as 18 is its own separate key.
        /// </summary>
        public IDictionary<StatePerTable, IDictionary<string, int>> StateCountsPerTable { get; set; }

        #endregion

        #region Derived Properties

        public int RecordCount { get; set; }

        #endregion
    }
}
