/*
 * Returns the option categories, each holding groups that in turn hold option specifications.
 */
using Ixrorio.Contracts.Query.SystemOptions.Primatives;

namespace Ixrorio.Contracts.Query.SystemOptions.Results
{
    public class GetSystemOptionCategorySpecificationsResult
    {
        public SystemOptionCategorySpecification[] Categories { get; set; }
    }
}
