/*
 * Describes one filter argument: a property token, a literal string, a key string and three
 * nullable date parts, which are a point in time, an offset and its unit. ToDynamicDate builds a
 * DynamicDate from the date parts alone, while equality and hashing compare all six properties by
 * value.
 */
using System;
using Ixrorio.Core.Filters;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    public class FilterExpressionData : IEquatable<FilterExpressionData>
    {
        public MetaPropertyKeyToken Property { get; set; }
        public string LiteralValue { get; set; }
        public string KeyValue { get; set; }
        public PointInTime? PointInTime { get; set; }
        public int? OffSet { get; set; }
        public OffSetUnit? OffSetUnit { get; set; }

        /// <summary>
        /// Property, LiteralValue and KeyValue play no part here, and null date parts are passed on
        /// as they are.
        /// </summary>
        public DynamicDate ToDynamicDate()
        {
            return new DynamicDate(PointInTime, OffSet, OffSetUnit);
        }

        public bool Equals(FilterExpressionData other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Strings compare ordinally; each nullable comparison is true when both sides are null
            // and false when only one is, so an OffSet of null differs from an OffSet of 0.
            if (Equals(Property, other.Property)
                && string.Equals(LiteralValue, other.LiteralValue)
                && string.Equals(KeyValue, other.KeyValue)
                && PointInTime == other.PointInTime
                && OffSet == other.OffSet
                && OffSetUnit == other.OffSetUnit)
            {
                return true;
            }

            return false;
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
            // Requires the exact same type, so an instance of a derived class never equals through
            // this overload or through ==.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((FilterExpressionData)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (Property?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (LiteralValue?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (KeyValue?.GetHashCode() ?? 0);
                // A null Nullable hashes to 0, the same as a null string, so unset date parts add
                // nothing beyond the multiply.
                hashCode = (hashCode * 397) ^ PointInTime.GetHashCode();
                hashCode = (hashCode * 397) ^ OffSet.GetHashCode();
                hashCode = (hashCode * 397) ^ OffSetUnit.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(FilterExpressionData left, FilterExpressionData right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(FilterExpressionData left, FilterExpressionData right)
        {
            return !Equals(left, right);
        }
    }
}
