/*
 * Holds the outcome of comparing two objects: both operands, one result per compared property, and
 * two flags supplied by the caller. Every property has a private setter, so all are fixed when it
 * is constructed.
 */
namespace Meldemex.Core.Diff
{
    public class ObjectComparerResult
    {
        public ObjectComparerResult(object left, object right,
            PropertyComparerResult[] propertyComparerResults, bool areEquivalent, bool deepComparison)
        {
            Left = left;
            Right = right;
            PropertyComparisons = propertyComparerResults;
            AreEquivalent = areEquivalent;
            DeepComparison = deepComparison;
        }

        public PropertyComparerResult[] PropertyComparisons { get;private set; }

        public object Left { get; private set; }

        public object Right { get; private set; }

        public bool AreEquivalent { get; private set; }
        public bool DeepComparison { get; private set; }
    }
}
