/*
 * Result message carrying a count of affected records, passed in at construction and open to later
 * change.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Customization.Results
{
    public class GetNumberOfRecordsWithPickListItemResult
    {
        public GetNumberOfRecordsWithPickListItemResult(int numberOfRecordsAffected)
        {
            NumberOfRecordsAffected = numberOfRecordsAffected;
        }

        public int NumberOfRecordsAffected { get; set; }
    }
}
