/*
 * Holds an optional last export time; the constructor accepts null, and the public setter allows a
 * later change.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    
    public class GetLastExportTimeResult
    {
        public GetLastExportTimeResult(DateTime? lastExport)
        {
            LastExport = lastExport;
        }

        public DateTime? LastExport { get; set; }
    }
}
