/*
 * One compensation run: its id, optional upstream and downstream ids, and the action to apply.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Primitives
{
    public class CompensationReadingRun
    {
        public Guid Id { get; set; }
        public Guid? UpStreamId { get; set; }
        public Guid? DownStreamId { get; set; }
        public CompensationAction Action { get; set; }
    }
}
