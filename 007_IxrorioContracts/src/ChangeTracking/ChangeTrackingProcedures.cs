/*
 * Names the change-log operation flags, the stored procedure names used for change tracking and
 * CDC capture, and a flag mask choosing which generated routines to drop.
 */
using System;

namespace Ixrorio.Contracts.ChangeTracking
{
    /// <summary>
    /// Powers of two, so operations combine, e.g. Insert | Delete is 5.
    /// </summary>
    [Flags]
    public enum ChangeLogOperation
    {
        Insert = 1,
        Update = 2,
        Delete = 4
    }

    /// <summary>
    /// Procedure names are const strings, so their values are compiled into calling assemblies and
    /// a changed value reaches those callers only after they are rebuilt.
    /// </summary>
    public static class ChangeTrackingProcedures
    {
        public const string DisableChangeTracking = "disableChangeTracking";

        public const string EnableChangeTracking = "enableChangeTracking";

        public const string ConfigureChangeTrackingSettings = "configureChangeTrackingSettings";

        public const string GenerateChangeLogTrigger = "generateChangeLogTrigger";

        public const string DropChangeLogRoutines = "dropChangeLogRoutines";

        public const string GenerateChangeLogAuditTrigger = "generateChangeLogAuditTrigger";

        public const string GenerateChangeLogCDCCaptureProc = "generateChangeLogCDCCaptureProc";

        public const string GetChangeTrackingSettings = "getChangeTrackingSettings";

        public const string GetChangeTrackingServiceSettings = "getChangeTrackingServiceSettings";

        // Service.  Catchall proc
        public const string CaptureCDCLogs = "captureCDCLogs";

        // Service.  Schema.{0} == table name.
        public const string CaptureTableCDCLogsFormatter = @"capture{0}CDCLogs";

        // Service.  Executes the MS Capture job.
        public const string MSCdcCaptureJob = "sp_MScdc_capture_job";

        public const string GrantAxisUsersChangeTrackingPermissions = "grantAxisUsersChangeTrackingPermissions";

        public const string GetChangeLogForObjects = "getChangeLogForObjects";

        public const string GetChangeLogIdListBuilderForFacilities = "getChangeLogIdListBuilderForFacilities";
    }

    /// <summary>
    /// Triggers and CDCProcedures are single bits and AllTables widens the scope; Empty is 0, and
    /// HasFlag(Empty) is true for every value, so test for it with equality.
    /// </summary>
    [Flags]
    public enum ChangeTrackingProceduresDropMask
    {
        Empty = 0x0,
        Triggers = 0x1,
        CDCProcedures = 0x2,
        AllTables = 0x4,
        /// <summary>
        /// Triggers | CDCProcedures is 0x3.
        /// </summary>
        AllRoutines = Triggers | CDCProcedures,
        /// <summary>
        /// 0x3 | 0x4 is 0x7, every defined bit set.
        /// </summary>
        AllRoutinesOnEverything = AllRoutines | AllTables
    }
}
