/*
 * Describes a compensation run for display. It holds the user profile and name, the optional
 * upstream and downstream ids with their names, when the run took place, and its action. Id itself
 * is nullable.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Primitives
{
    public class CompensationRunInfo
    {
        public Guid? Id { get; set; }
        public Guid UserProfileId { get; set; }
        public string UserProfileName { get; set; }
        public Guid? DownStreamId { get; set; }
        public string DownStreamName { get; set; }
        public Guid? UpStreamId { get; set; }
        public string UpStreamName { get; set; }
        public DateTime? RunDateTime { get; set; }
        public CompensationAction Action { get; set; }
    }
}
