/*
 * Holds a picklist definition as an untyped object, so callers must cast it.
 */
namespace Ixrorio.Contracts.Query.PropertyCustomization
{
    public class GetPicklistDefinitionQueryResult
    {
        public object Definition { get; set; }
    }
}
