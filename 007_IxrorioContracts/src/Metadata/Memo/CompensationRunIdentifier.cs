/*
 * Identifier pairing a compensation run id with display text; ToString returns the text, which may
 * be null.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Bullhorn;

namespace Ixrorio.Contracts.Metadata.Memo
{
    public class CompensationRunIdentifier : ValueObject<CompensationRunIdentifier>
    {
        public Guid CompensationRunId { get; set; }
        public string DisplayText { get; set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }
}
