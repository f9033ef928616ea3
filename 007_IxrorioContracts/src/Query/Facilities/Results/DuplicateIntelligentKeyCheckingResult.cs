/*
 * Reports whether a duplicate intelligent key was found; the value is fixed at construction.
 */
namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class DuplicateIntelligentKeyCheckingResult
    {
        public DuplicateIntelligentKeyCheckingResult(bool value)
        {
            HasDuplicateIntelligentKey = value;
        }

        public bool HasDuplicateIntelligentKey { get; private set; }
    }
}
