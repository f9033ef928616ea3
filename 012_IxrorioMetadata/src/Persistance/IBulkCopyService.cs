/*
 * Writes a whole DataTable to the server, with a variant that holds a table lock.
 */
using System.Data;

namespace Ixrorio.Metadata.Persistance
{
    public interface IBulkCopyService
    {
        void WriteToServer(DataTable table);
        void WriteToServerWithTableLock(DataTable table);
    }
}
