/*
 * Query message with no members; its type alone identifies the request.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class GetMetaPropertyColumnsQuery
    {        
    }
}
