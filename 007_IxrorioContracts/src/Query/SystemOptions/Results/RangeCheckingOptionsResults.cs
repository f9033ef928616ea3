/*
 * Answer holding one flag that is true when range checking is enabled, fixed at construction.
 */
namespace Ixrorio.Contracts.Query.SystemOptions.Results
{
    public class RangeCheckingOptionsResults
    {
        public RangeCheckingOptionsResults(bool rangeCheckingEnabled)
        {
            RangeCheckingEnabled = rangeCheckingEnabled;
        }

        public bool RangeCheckingEnabled { get; private set; }
    }
}
