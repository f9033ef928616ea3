/*
 * One change-log row as a settable record: ids, log sequence number, transaction, table and
 * column, before and after values, time, user and application.
 */
using System;

namespace Ixrorio.Contracts.ChangeTracking
{
    public interface IChangeLogRecord
    {
        Guid ChangeLogID { get; set; }

        decimal StartLsn { get; set; }

        long TransactionId { get; set; }

        /// <summary>
        /// Nullable single character; the row may carry no operation code.
        /// </summary>
        char? Operation { get; set; }

        int TableObjectID { get; set; }

        string TableName { get; set; }

        Guid? Id { get; set; }

        string ColumnName { get; set; }

        /// <summary>
        /// Typed as object, so any column type fits, with value types boxed.
        /// </summary>
        object BeforeValue { get; set; }

        object AfterValue { get; set; }

        DateTimeOffset ChangedDatetimeOffset { get; set; }

        string ChangedByUsername { get; set; }

        string ApplicationName { get; set; }

        bool AuditRecord { get; set; }

        bool AuditRecordHydrated { get; set; }
    }
}
