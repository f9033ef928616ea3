/*
 * Declares a single Validate that turns RepairDateValidatorParameters into one RepairDateResult.
 */
namespace Ixrorio.Metadata.Rules.RepairDate
{
    public interface IAllRepairDatesValidator
    {
        RepairDateResult Validate(RepairDateValidatorParameters parameters);
    }
}
