/*
 * Carries no data; sending an instance alone asks for the database schema.
 */
namespace Ixrorio.Contracts.Query.Schema.Queries
{
    public class GetDatabaseSchemaQuery
    {

    }
}
