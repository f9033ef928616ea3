/*
 * Adds no members; the type alone marks the entry as an override.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class MetadataPropertyOverride : MetadataPropertyAdditionOrOverride
    {

    }
}
