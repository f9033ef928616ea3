/*
 * Result message holding one flag that answers the caption existence query.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Customization.Results
{
    public class CaptionExistsQueryResult
    {
        public bool CaptionExists { get; set; }
    }
}
