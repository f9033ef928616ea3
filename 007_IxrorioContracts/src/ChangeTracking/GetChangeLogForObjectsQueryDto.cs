/*
 * Wraps an IChangeLogRecord for display. Record fields read straight through to Inner, while
 * captions, operation description and resolved values hold an optional override that falls back to
 * Inner when unset. Writes to TableName, ColumnName, BeforeValue and AfterValue go into those
 * overrides and other record setters drop the value, so Inner is never written here. Changing an
 * override raises PropertyChanged.
 */
using Ixrorio.Core.Primitives;
using System;
using System.ComponentModel;

namespace Ixrorio.Contracts.ChangeTracking
{
    public class GetChangeLogForObjectsQueryDto : IChangeLogRecordDescriptor, INotifyPropertyChanged
    {
        #region Constructors

        /// <summary>
        /// inner must be non-null, because every pass-through and fallback getter dereferences it.
        /// </summary>
        public GetChangeLogForObjectsQueryDto(IChangeLogRecord inner, long rowNumber)
        {
            this.Inner = inner;
            this.RowNumber = rowNumber;
        }

        #endregion

        #region Properties

        public IChangeLogRecord Inner { get; private set; }

        public long RowNumber { get; private set; }

        #endregion

        #region IChangeLogRecord

        // Passthru
        //
        public System.Guid ChangeLogID { get { return Inner.ChangeLogID; } set { } }

        /// <summary>
        /// This setter and the other empty pass-through setters discard the assigned value.
        /// </summary>
        public decimal StartLsn { get { return Inner.StartLsn; } set { } }

        public long TransactionId { get { return Inner.TransactionId; } set { } }

        public char? Operation { get { return Inner.Operation; } set { } }

        public int TableObjectID { get { return Inner.TableObjectID; } set { } }

        /// <summary>
        /// Setting TableName stores a caption override instead; reading TableName still returns
        /// Inner.TableName.
        /// </summary>
        public string TableName { get { return Inner.TableName; } set { TableCaption = value; } }
        
        public System.Guid? Id { get { return Inner.Id; } set { } }

        public string ColumnName { get { return Inner.ColumnName; } set { ColumnCaption = value; } }

        public object BeforeValue { get { return Inner.BeforeValue; } set { BeforeValueResolved = value; } }

        public object AfterValue { get { return Inner.AfterValue; } set { AfterValueResolved = value; } }

        public System.DateTimeOffset ChangedDatetimeOffset { get { return Inner.ChangedDatetimeOffset; } set { } }

        public string ChangedByUsername { get { return Inner.ChangedByUsername; } set { } }

        public string ApplicationName { get { return Inner.ApplicationName; } set { } }

        public bool AuditRecord { get { return Inner.AuditRecord; } set { } }

        public bool AuditRecordHydrated { get { return Inner.AuditRecordHydrated; } set { } }

        #endregion

        #region IChangeLogRecordDescriptor

        /// <summary>
        /// While null, the getter shows the raw code, e.g. Operation 'U' reads "U" and a null
        /// Operation reads null.
        /// </summary>
        string opdesc;
        public string OperationDescription { get { return opdesc ?? (Inner.Operation?.ToString()); } set { if (opdesc != value && !(opdesc == null && Inner.Operation.HasValue && Inner.Operation.ToString() == value)) { opdesc = value; NotifyPropertyChanged(nameof(OperationDescription)); } } }

        string tableCaption;
        /// <summary>
        /// Skips values equal to the current override and, while none exists, values equal to
        /// Inner.TableName. With "T1" inside: setting "T1" does nothing; "Tank" is stored and
        /// notified; a later null clears it, notifies, and the getter returns "T1" again.
        /// </summary>
        public string TableCaption { get { return tableCaption ?? Inner.TableName; } set { if (tableCaption != value && !(tableCaption == null && Inner.TableName == value)) { tableCaption = value; NotifyPropertyChanged(nameof(TableCaption)); } } }

        string columnCaption;
        public string ColumnCaption { get { return columnCaption ?? Inner.ColumnName; } set { if (columnCaption != value && !(columnCaption == null && Inner.ColumnName == value)) { columnCaption = value; NotifyPropertyChanged(nameof(ColumnCaption)); } } }

        object beforeValueResolved;
        /// <summary>
        /// As object, != and == compare references, so a separately boxed equal number counts as
        /// different and is stored.
        /// </summary>
        public object BeforeValueResolved { get { return beforeValueResolved ?? Inner.BeforeValue; } set { if (beforeValueResolved != value && !(beforeValueResolved == null && Inner.BeforeValue == value)) { beforeValueResolved = value; NotifyPropertyChanged(nameof(BeforeValueResolved)); } } }

        object afterValueResolved;
        public object AfterValueResolved { get { return afterValueResolved ?? Inner.AfterValue; } set { if (afterValueResolved != value && !(afterValueResolved == null && Inner.AfterValue == value)) { afterValueResolved = value; NotifyPropertyChanged(nameof(AfterValueResolved)); } } }

        public bool Resolved { get; set; }

        #endregion

        #region Event Support

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion
    }
}
