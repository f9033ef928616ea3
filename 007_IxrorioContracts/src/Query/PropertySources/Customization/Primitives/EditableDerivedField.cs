/*
 * Empty type with no members; it carries no data of its own.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Customization.Primitives
{
    public class EditableDerivedField 
    {
    }
}
