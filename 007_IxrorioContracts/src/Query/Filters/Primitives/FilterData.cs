/*
 * Holds an ordered array of filter groups and gives it value equality: either both arrays are
 * null, or both hold equal groups in the same order. GetHashCode walks the array in the same
 * order, so equal filters hash alike.
 */
using System;
using System.Linq;

namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    public class FilterData : IEquatable<FilterData>
    {
        public FilterGroupData[] Groups { get; set; }

        public bool Equals(FilterData other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return FilterGroupDataIsEqual(other);
        }

        /// <summary>
        /// A null array and an empty array are not equal, in step with their hashes of 0 and 17;
        /// otherwise SequenceEqual uses FilterGroupData equality and needs equal length and order.
        /// </summary>
        private bool FilterGroupDataIsEqual(FilterData other)
        {
            if (Groups == null && other.Groups == null)
            {
                return true;
            }
            if (Groups == null || other.Groups == null)
            {
                return false;
            }
            return Groups.SequenceEqual(other.Groups);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((FilterData)obj);
        }

        public static bool operator ==(FilterData left, FilterData right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(FilterData left, FilterData right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Hashes the array contents in order, so filters that are equal by content hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // Worked example: two groups hashing to a and b give (17 * 31 + a) * 31 + b, and a
            // null group adds 0.
            return Groups?.Aggregate(17, (hash, group) => unchecked(hash * 31 + (group?.GetHashCode() ?? 0))) ?? 0;
        }
    }
}
