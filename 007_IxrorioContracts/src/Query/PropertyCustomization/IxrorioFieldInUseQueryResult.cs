/*
 * Reports whether the field is in use.
 */
namespace Ixrorio.Contracts.Query.PropertyCustomization
{
    public class IxrorioFieldInUseQueryResult
    {
        public bool IsInUse { get; set; }
    }
}
