/*
 * Query message with the meta parent's name as a plain string.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Queries
{
    public class GetPropertyKeysForMetaParentQuery 
    {
        public string MetaParentName { get; set; }
    }
}
