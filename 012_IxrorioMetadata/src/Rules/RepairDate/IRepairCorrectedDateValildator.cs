/*
 * Declares a Validate over RepairDateValidatorParameters that yields a sequence of strings.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public interface IRepairCorrectedDateValildator
    {
        IEnumerable<string> Validate(RepairDateValidatorParameters parameters);
    }
}
