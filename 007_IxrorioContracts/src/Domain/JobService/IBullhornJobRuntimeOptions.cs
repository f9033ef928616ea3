/*
 * Both bounds are nullable, so either date range end may be absent.
 */
using System;

namespace Ixrorio.Contracts.Domain.JobService
{
    public interface IBullhornJobRuntimeOptions
    {
        DateTime? BullhornStartDate { get; }

        DateTime? BullhornEndDate { get; }
    }
}
