/*
 * Reports whether a value fell outside a range, along with the bounds used; the parameterless
 * constructor leaves the flag false and both bounds null.
 */
namespace Ixrorio.Metadata.Rules
{
    public class RangeCheckResult
    {
        public RangeCheckResult(object lowerRange, object upperRange, bool outsideTheRange)
        {
            LowerRange = lowerRange;
            UpperRange = upperRange;
            OutsideTheRange = outsideTheRange;
        }

        public RangeCheckResult()
        {
        }

        public bool OutsideTheRange { get; private set; }
        public object LowerRange { get; private set; }
        public object UpperRange { get; private set; }
    }
}
