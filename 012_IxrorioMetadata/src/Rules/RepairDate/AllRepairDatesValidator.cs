/*
 * Runs the found, initiated and corrected repair date checks in that order and merges their
 * warnings into one result. Each check yields zero or more messages. A check that yields any gets
 * one result item holding its messages joined by line breaks, tagged with that date's property
 * key. A check with no messages adds nothing, so an edit with no problems produces a result with
 * no items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Meldemex.Core.Extensions;

namespace Ixrorio.Metadata.Rules.RepairDate
{
    public class AllRepairDatesValidator : IAllRepairDatesValidator
    {
        private readonly IRepairFoundDateValidator _repairFoundDateValidator;
        private readonly IRepairInitiatedDateValidator _repairInitiatedDateValidator;
        private readonly IRepairCorrectedDateValildator _repairCorrectedDateValildator;

        public AllRepairDatesValidator
        (
            IRepairFoundDateValidator repairFoundDateValidator,
            IRepairInitiatedDateValidator repairInitiatedDateValidator,
            IRepairCorrectedDateValildator repairCorrectedDateValildator)
        {
            _repairFoundDateValidator = repairFoundDateValidator;
            _repairInitiatedDateValidator = repairInitiatedDateValidator;
            _repairCorrectedDateValildator = repairCorrectedDateValildator;
        }

        public RepairDateResult Validate(RepairDateValidatorParameters parameters)
        {
            var results = new List<RepairDateResultItem>();
            // ToArray runs the lazy validator once, so Any and the joining loop see the same
            // messages.
            var repairFoundDateResult = _repairFoundDateValidator.Validate(parameters).ToArray();
            if (repairFoundDateResult.Any())
            {
                var stringBuilder = new StringBuilder();
                // AppendLine ends every message with a newline, including the last. Example: two
                // messages become two full lines.
                repairFoundDateResult.ForEach(x => { stringBuilder.AppendLine(x); });
                results.Add(new RepairDateResultItem(stringBuilder.ToString(), parameters.RepairFoundDatePropertyKey));
            }

            var repairInitiatedDateResult = _repairInitiatedDateValidator.Validate(parameters).ToArray();
            if (repairInitiatedDateResult.Any())
            {
                var stringBuilder = new StringBuilder();
                repairInitiatedDateResult.ForEach(x => { stringBuilder.AppendLine(x); });
                results.Add(new RepairDateResultItem(stringBuilder.ToString(), parameters.RepairInitiatedDatePropertyKey));
            }

            var repairCorrectedDateResult = _repairCorrectedDateValildator.Validate(parameters).ToArray();
            if (repairCorrectedDateResult.Any())
            {
                var stringBuilder = new StringBuilder();
                repairCorrectedDateResult.ForEach(x => { stringBuilder.AppendLine(x); });
                results.Add(new RepairDateResultItem(stringBuilder.ToString(), parameters.RepairCorrectedDatePropertyKey));
            }

            // Item order follows check order, so the first item, whose key RepairDateResult takes
            // as its PropertyKey, belongs to the earliest check that failed.
            return new RepairDateResult(results.ToArray());
        }

    }
}
