/*
 * Holds one FriendlyName string, exposed as a public field rather than a property.
 */
namespace Ixrorio.Contracts.Query.Filters.Results
{
    public class FilterFriendlyNameResult
    {
        public string FriendlyName;
    }
}
