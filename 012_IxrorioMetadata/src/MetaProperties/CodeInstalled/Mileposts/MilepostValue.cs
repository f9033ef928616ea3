/*
 * Orders and compares mileposts by point and then alpha suffix, with value equality on both
 * fields.
 */
using System;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts
{
    public class MilepostValue : IComparable<MilepostValue>, IEquatable<MilepostValue>
    {
        public MilepostValue(long point, string alpha)
        {
            Point = point;
            Alpha = alpha;
        }

        public long Point { get; private set; }

        public string Alpha { get; private set; }

        /// <summary>
        /// Inclusive at both ends: true when start &lt;= this &lt;= end in CompareTo order.
        /// </summary>
        public bool IsInRangeOf(MilepostValue start, MilepostValue end)
        {
            return CompareTo(start) >= 0 && !(CompareTo(end) > 0);
        }

        public bool Equals(MilepostValue other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            return Point == other.Point && string.Equals(Alpha, other.Alpha);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            if (obj.GetType() != GetType())
                return false;

            return Equals((MilepostValue)obj);
        }

        public override int GetHashCode()
        {
            // Combines both fields that Equals compares, so equal values give equal hash codes.
            return (Point.GetHashCode() * 397) ^ (Alpha != null ? Alpha.GetHashCode() : 0);
        }

        public static bool operator ==(MilepostValue left, MilepostValue right)
        {
            // Uses static object.Equals, which handles null operands before calling the overridden
            // Equals, so == does not recurse into itself.
            return Equals(left, right);
        }

        public static bool operator !=(MilepostValue left, MilepostValue right)
        {
            return !Equals(left, right);
        }

        public bool IsBefore(MilepostValue other)
        {
            return this.CompareTo(other) < 0;
        }

        /// <summary>
        /// Compares points first, then alphas; a null alpha sorts before any alpha, so (100, null)
        /// &lt; (100, "A") &lt; (101, null), and a null other sorts before this.
        /// </summary>
        public int CompareTo(MilepostValue other)
        {
            if (other == null)
                return 1;

            var compare = Point.CompareTo(other.Point);

            if (compare != 0)
                return compare;

            if (Alpha == null && other.Alpha == null)
                return 0;
            if (Alpha == null)
                return -1;
            if (other.Alpha == null)
                return 1;
            return Alpha.CompareTo(other.Alpha);
        }
    }
}
