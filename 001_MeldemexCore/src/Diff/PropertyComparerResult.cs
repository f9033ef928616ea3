/*
 * Describes the comparison of one property reached along a path: the object it was read from on
 * each side, the PropertyInfo used on each side, the two values read, and a flag for whether they
 * are equivalent.
 */
namespace Meldemex.Core.Diff
{
    using System.Reflection;

    public class PropertyComparerResult
    {
        /// <summary>
        /// Each side gets its own PropertyInfo parameter, so the two sides may describe properties
        /// of different types.
        /// </summary>
        public PropertyComparerResult(object leftTarget, object rightTarget, string path, 
            PropertyInfo leftPropertyInfo, PropertyInfo rightPropertyInfo,
            object leftValue, object rightValue, bool areEquivalent)
        {
            LeftTarget = leftTarget;
            RightTarget = rightTarget;
            Path = path;
            LeftPropertyInfo = leftPropertyInfo;
            RigthPropertyInfo = rightPropertyInfo;
            LeftValue = leftValue;
            RightValue = rightValue;
            AreEquivalent = areEquivalent;
        }

        public string Path { get; private set; }

        public PropertyInfo LeftPropertyInfo { get; private set; }

        public PropertyInfo RigthPropertyInfo { get; private set; }

        public object LeftValue { get; private set; }

        public object RightValue { get; private set; }

        public object LeftTarget { get; private set; }
        public object RightTarget { get; private set; }

        public bool AreEquivalent { get;private set; }

        /// <summary>
        /// This is the only member that changes state after construction; every other property
        /// keeps the value the constructor gave it.
        /// </summary>
        public void SetPath(string path)
        {
            Path = path;
        }
    }
}
