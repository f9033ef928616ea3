/*
 * Answer to the obsolete schema check, where true means obsolete. It can still be changed after
 * construction.
 */
namespace Ixrorio.Contracts.Query.Schema.Results
{
    public class SchemaVersionObsoleteResult
    {
        public bool SchemaVersionIsObsolete { get; set; }

        public SchemaVersionObsoleteResult(bool schemaVersionIsObsolete)
        {
            SchemaVersionIsObsolete = schemaVersionIsObsolete;
        }
    }
}
