/*
 * Asks for job import counts, carrying an optional import staging id and a flag for retrieving
 * field computer jobs.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class Bridge2JobImportCountsQuery
    {
        public Bridge2JobImportCountsQuery()
        {
        }

        public Guid? ImportStagingId { get; set; }

        public bool RetrieveFieldComputerJobs { get; set; }
    }
}
