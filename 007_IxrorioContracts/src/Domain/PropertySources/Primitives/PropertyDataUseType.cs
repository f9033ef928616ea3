/*
 * Five property use types with implicit values 0 through 4, Normal to DetailField.
 */
namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    public enum PropertyDataUseType
    {
        Normal,
        Calculated,
        Milepost,
        Validated,
        DetailField
    }
}
