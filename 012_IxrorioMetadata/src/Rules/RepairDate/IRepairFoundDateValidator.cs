/*
 * Declares a Validate that takes RepairDateValidatorParameters and returns a sequence of strings.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public interface IRepairFoundDateValidator
    {
        IEnumerable<string> Validate(RepairDateValidatorParameters parameters);
    }
}
