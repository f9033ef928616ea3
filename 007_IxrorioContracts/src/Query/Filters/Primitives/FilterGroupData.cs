/*
 * Holds an ordered array of filter criteria, the operator joining them and a header string. Two
 * groups are equal when their criteria match element by element in the same order and their
 * operator and header also match. FilterData compares its group arrays through this equality.
 */
using System;
using System.Linq;

namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    public class FilterGroupData : IEquatable<FilterGroupData>
    {
        public FilterCriterionData[] Criteria { get; set; }

        public FilterGroupOperator GroupOperator { get; set; }

        public string Header { get; set; }

        public bool Equals(FilterGroupData other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return FilterCriteriaDataIsEqual(other)
                   && GroupOperator == other.GroupOperator
                   && string.Equals(Header, other.Header);
        }

        /// <summary>
        /// Both null counts as equal and one null as unequal; otherwise SequenceEqual needs equal
        /// length and each pair equal under FilterCriterionData's typed Equals, so reordering the
        /// criteria makes two groups unequal.
        /// </summary>
        private bool FilterCriteriaDataIsEqual(FilterGroupData other)
        {
            if (Criteria == null && other.Criteria == null)
            {
                return true;
            }
            if (Criteria == null || other.Criteria == null)
            {
                return false;
            }
            return Criteria.SequenceEqual(other.Criteria);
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
            // Requires the exact same type, so derived instances are never equal here.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((FilterGroupData)obj);
        }

        public static bool operator ==(FilterGroupData left, FilterGroupData right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(FilterGroupData left, FilterGroupData right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// A null Criteria array starts the hash at 0 and an empty one at 17, in step with Equals
        /// treating the two as different.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the Criteria elements in order, matching the order-sensitive
                // comparison in Equals.
                var hashCode = (Criteria?.Aggregate(17, (h, c) => (h * 397) ^ (c?.GetHashCode() ?? 0)) ?? 0);
                hashCode = (hashCode * 397) ^ (int)GroupOperator;
                hashCode = (hashCode * 397) ^ (Header?.GetHashCode() ?? 0);
                return hashCode;
            }
        }
    }
}
