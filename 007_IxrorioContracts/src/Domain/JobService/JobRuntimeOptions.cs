/*
 * Mutable holder for a preview flag and an optional pair of dates.
 */
using System;

namespace Ixrorio.Contracts.Domain.JobService
{
    public class JobRuntimeOptions : IJobRuntimeOptions
    {
        public bool PreviewEnabled { get; set; }

        public DateTime? BullhornStartDate { get; set; }
        public DateTime? BullhornEndDate { get; set; }
    }
}
