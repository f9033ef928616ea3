/*
 * Describes one filter operator: two description keys, a SQL-style Formula, a DslFormula, the
 * value types it applies to, a behaviour type, the operator it stands for and two flags for the
 * expected-but operators. Equality and hashing cover the two keys, Formula, Types, BehaviourType
 * and Type. DslFormula and the two flags take no part, so two instances that differ only in those
 * compare equal.
 */
using System;

namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    public class FilterOperatorData : IEquatable<FilterOperatorData>
    {
        public string DescriptionFormulaKey { get; set; }

        public string DescriptionKey { get; set; }

        public string Formula { get; set; }

        public string DslFormula { get; set; }

        public FilterOperatorValidType Types { get; set; }

        public FilterOperatorBehaviorType BehaviourType { get; set; }

        public bool IsExpectedButNoInspectionOccurredOperator { get; set; }

        public bool IsExpectedButNotRecordedOperator { get; set; }

        public FilterOperator Type { get; set; }

        public bool Equals(FilterOperatorData other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Uses static object.Equals throughout, so strings compare by content and enum values
            // are boxed and compared by value.
            return Equals(other.DescriptionFormulaKey, DescriptionFormulaKey) && Equals(other.DescriptionKey, DescriptionKey) && Equals(other.Formula, Formula) && Equals(other.Types, Types) && Equals(other.BehaviourType, BehaviourType) && Equals(other.Type, Type);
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
            // Compares against the exact type, so an instance of a derived class never equals
            // through this overload or through ==.
            if (obj.GetType() != typeof(FilterOperatorData))
            {
                return false;
            }
            return Equals((FilterOperatorData)obj);
        }

        /// <summary>
        /// Mixes the same six values that Equals compares, in a fixed order with multiplier 397, so
        /// equal operators hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (DescriptionFormulaKey != null ? DescriptionFormulaKey.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (DescriptionKey != null ? DescriptionKey.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Formula != null ? Formula.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Types.GetHashCode();
                hashCode = (hashCode * 397) ^ BehaviourType.GetHashCode();
                hashCode = (hashCode * 397) ^ Type.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(FilterOperatorData left, FilterOperatorData right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(FilterOperatorData left, FilterOperatorData right)
        {
            return !Equals(left, right);
        }
    }
}
