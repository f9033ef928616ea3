/*
 * Result message holding an array of meta property keys.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class GetPropertyKeysForFacilityCodeResult
    {
        public MetaPropertyKey[] PropertyKeys { get; set; }
    }
}
