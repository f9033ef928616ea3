/*
 * Describes a date relative to the current day: an optional anchor point, an optional signed
 * offset and an optional offset unit. All three are nullable, so a partly filled filter can be
 * held, and they are set only through the constructor. Two instances are equal when all three
 * parts match.
 */
using System;

namespace Ixrorio.Core.Filters
{
    public class DynamicDate : IEquatable<DynamicDate>
    {
        public DynamicDate(PointInTime? pointInTime, int? offSet, OffSetUnit? offSetUnit)
        {
            PointInTime = pointInTime;
            OffSet = offSet;
            OffSetUnit = offSetUnit;
        }

        public PointInTime? PointInTime { get; private set; }
        public int? OffSet { get; private set; }
        public OffSetUnit? OffSetUnit { get; private set; }

        public bool Equals(DynamicDate other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(other.PointInTime, PointInTime) && other.OffSet.Equals(OffSet) && other.OffSetUnit.Equals(OffSetUnit);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means an instance of a derived type never compares equal
            // through this override.
            if (obj.GetType() != typeof(DynamicDate)) return false;
            return Equals((DynamicDate)obj);
        }

        public override int GetHashCode()
        {
            // Each null part contributes 0 and the parts are mixed with multiply-by-397 and xor,
            // so equal instances always produce equal hashes.
            int result = PointInTime.HasValue ? PointInTime.GetHashCode() : 0;
            result = (result * 397) ^ (OffSet.HasValue ? OffSet.Value : 0);
            result = (result * 397) ^ (OffSetUnit.HasValue ? OffSetUnit.Value.GetHashCode() : 0);
            return result;
        }

        public static bool operator ==(DynamicDate left, DynamicDate right)
        {
            // Static object.Equals returns true for two nulls and false when only one side is
            // null, so neither operator throws on null operands.
            return Equals(left, right);
        }

        public static bool operator !=(DynamicDate left, DynamicDate right)
        {
            return !Equals(left, right);
        }
    }
}
