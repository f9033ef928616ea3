/*
 * Query message carrying one caption text whose existence is to be checked.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class DoesCaptionExistsQuery
    {
        public string CaptionValue { get; set; }
    }
}
