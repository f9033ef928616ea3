/*
 * Adds no members; the type alone marks the entry as an addition.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class MetadataPropertyAddition : MetadataPropertyAdditionOrOverride
    {

    }
}
