/*
 * Returns the schema as a DataTable held in a readonly field, which cannot be reassigned though
 * the table stays mutable.
 */
using System.Data;

namespace Ixrorio.Contracts.Query.Schema.Results
{
    public class DatabaseSchemaResult
    {
        public readonly DataTable SchemaTable;

        public DatabaseSchemaResult(DataTable schemaTable)
        {
            SchemaTable = schemaTable;
        }
    }
}
