/*
 * Empty request; its type alone asks whether the schema version is obsolete.
 */
namespace Ixrorio.Contracts.Query.Schema.Queries
{
    public class SchemaVersionObsoleteQuery
    {

    }
}
