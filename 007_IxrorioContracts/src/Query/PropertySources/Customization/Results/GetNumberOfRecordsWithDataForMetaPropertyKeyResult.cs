/*
 * Result message holding one record count, set by the constructor and still writable through the
 * public setter.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Results
{
    public class GetNumberOfRecordsWithDataForMetaPropertyKeyResult
    {
        public GetNumberOfRecordsWithDataForMetaPropertyKeyResult(int numberOfRecords) 
        {
            NumberOfRecords = numberOfRecords;
        }

        public int NumberOfRecords { get; set; }
    }
}
