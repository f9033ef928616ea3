using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.ChangeTracking
{
    /// <summary>
    /// One change to one column; the before and after values are untyped objects.
    /// </summary>
    public class ChangeLogRecord : IChangeLogRecord
    {
        public Guid ChangeLogID { get; set; }

        /// <summary>
        /// StartLsn is kept as a decimal.
        /// </summary>
        public Decimal StartLsn { get; set; }

        public Int64 TransactionId { get; set; }

        /// <summary>
        /// Nullable, so a record may have no operation code.
        /// </summary>
        public Char? Operation { get; set; }

        /// <summary>
        /// Object id of the table the change was made to.
        /// </summary>
        public Int32 TableObjectID { get; set; }

        public String TableName { get; set; }

        /// <summary>
        /// Null when the changed row has no Guid id.
        /// </summary>
        public Guid? Id { get; set; }

        public String ColumnName { get; set; }

        /// <summary>
        /// BeforeValue and AfterValue are untyped, so readers have to check their runtime type.
        /// </summary>
        public Object BeforeValue { get; set; }

        public Object AfterValue { get; set; }

        public DateTimeOffset ChangedDatetimeOffset { get; set; }

        public String ChangedByUsername { get; set; }

        public String ApplicationName { get; set; }

        /// <summary>
        /// Indicates if this record was scoped for querying. A value of FALSE implies the record is a change log comment.
        /// </summary>
        public Boolean AuditRecord { get; set; }

        /// <summary>
        /// Indicates if this record was manually created in the SQL Function and manipulated to contain the correct values.
        /// A value of FALSE implies the record is a change log comment.
        /// </summary>
        public Boolean AuditRecordHydrated { get; set; }
    }
}
