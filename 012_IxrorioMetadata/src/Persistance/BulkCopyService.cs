/*
 * Bulk-loads a DataTable into the SQL Server table named by its TableName, inside the transaction
 * given to the constructor. The two write methods differ only in their bulk copy options.
 */
using System.Data;
using System.Data.SqlClient;

namespace Ixrorio.Metadata.Persistance
{
    public class BulkCopyService : IBulkCopyService
    {
        private readonly IDbConnection _connection;
        private readonly IDbTransaction _transaction;

        public BulkCopyService(IDbConnection connection, IDbTransaction transaction)
        {
            _connection = connection;
            _transaction = transaction;
        }

        public void WriteToServer(DataTable table)
        {
            // The casts throw InvalidCastException unless the connection and transaction are SQL
            // Server ones. FireTriggers makes insert triggers on the destination run.
            var bulkCopy = new SqlBulkCopy((SqlConnection)_connection, SqlBulkCopyOptions.FireTriggers, (SqlTransaction)_transaction)
            {
                DestinationTableName = table.TableName
            };

            // Columns are mapped by identical names, so the destination's column order does not
            // matter. However, every source column must exist in the destination, or WriteToServer
            // throws.
            foreach (DataColumn column in table.Columns)
            {
                var columnName = column.ColumnName;
                bulkCopy.ColumnMappings.Add(columnName, columnName);
            }

            bulkCopy.WriteToServer(table);
        }

        public void WriteToServerWithTableLock(DataTable table)
        {
            // Only TableLock is set here, so the whole table is locked for the load and insert
            // triggers do not fire.
            var bulkCopy = new SqlBulkCopy((SqlConnection)_connection, SqlBulkCopyOptions.TableLock, (SqlTransaction)_transaction)
            {
                DestinationTableName = table.TableName
            };

            foreach (DataColumn column in table.Columns)
            {
                var columnName = column.ColumnName;
                bulkCopy.ColumnMappings.Add(columnName, columnName);
            }

            bulkCopy.WriteToServer(table);
        }
    }
}
