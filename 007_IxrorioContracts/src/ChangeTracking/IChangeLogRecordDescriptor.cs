/*
 * Adds display forms to a change-log record: operation description, resolved before and after
 * values, table and column captions, and a Resolved flag.
 */
namespace Ixrorio.Contracts.ChangeTracking
{
    public interface IChangeLogRecordDescriptor : IChangeLogRecord
    {
        string OperationDescription { get; set; }

        object BeforeValueResolved { get; set; }

        object AfterValueResolved { get; set; }
        
        string TableCaption { get; set; }

        string ColumnCaption { get; set; }

        bool Resolved { get; set; }
    }
}
