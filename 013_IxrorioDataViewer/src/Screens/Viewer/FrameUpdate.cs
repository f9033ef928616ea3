/*
 * Records one pending change to a single field of a table row, identified by the row's system id,
 * with the new value; it cannot be changed after construction.
 */
using System;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class FrameUpdate
    {
        public FrameUpdate(Guid systemId, string table, string field, object newValue)
        {
            SystemId = systemId;
            Table = table;
            Field = field;
            NewValue = newValue;
        }

        public Guid SystemId { get; private set; }
        public string Table { get; private set; }
        public string Field { get; private set; }
        public object NewValue { get; private set; }
    }
}
