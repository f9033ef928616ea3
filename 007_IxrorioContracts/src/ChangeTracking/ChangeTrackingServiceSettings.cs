/*
 * Carries the change tracking service settings as plain mutable properties: the capture and global
 * enable flags, the last run time and queue state of two scheduled jobs, timeout and polling
 * values, execution mode, one-shot mode and two batch sizes.
 */
using System;
using Ixrorio.Contracts.Domain.JobService;

namespace Ixrorio.Contracts.ChangeTracking
{
    public class ChangeTrackingServiceSettings
    {
        public Boolean IsCDCEnabled { get; set; }

        /// <summary>
        /// Nullable, so an absent run time stays distinct from a default DateTime; the paired state
        /// is nullable for the same reason.
        /// </summary>
        public DateTime? CdcCaptureJssLastExecutionTime { get; set; }

        public JobQueueState? CdcCaptureJssLastExecutionState { get; set; }

        public DateTime? SyncMaintenanceJssLastExecutionTime { get; set; }

        public JobQueueState? SyncMaintenanceJssLastExecutionState { get; set; }

        public Boolean EnabledGlobally { get; set; }

        public Int32 ProcessTimeout { get; set; }

        public Int32 PollingInterval { get; set; }

        public MSCDCCaptureJobExecutionMode ExecutionMode { get; set; }

        public Boolean CdcOneShotMode { get; set; }
        
        public int TransactionBatchSize { get; set; }

        public int TransactionLOPSBatchSize { get; set; }
    }
}
