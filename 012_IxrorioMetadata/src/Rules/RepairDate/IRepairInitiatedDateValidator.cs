/*
 * Declares a Validate that maps RepairDateValidatorParameters to a sequence of strings.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public interface IRepairInitiatedDateValidator
    {
        IEnumerable<string> Validate(RepairDateValidatorParameters parameters);
    }
}
