/*
 * Command that sends readings with their corrections, the compensation runs, the acting user
 * profile, and whether the data is continuous.
 */
using Ixrorio.Contracts.Query.Telluric.Primitives;
using System;

namespace Ixrorio.Contracts.Query.Telluric
{
    public class CompensateReadingsCommand
    {
        public CompensatedReading[] Readings { get; set; }
        public CompensationReadingRun[] Runs { get; set; }
        public Guid UserProfileId { get; set; }
        public bool IsContinuous { get; set; }
    }
}
