/*
 * Describes one filter condition: a property token, an operator, up to two argument expressions
 * each with a static-value flag, plus selection, display and behaviour flags and a caption. All
 * twelve properties take part in value equality, and GetHashCode mixes the same twelve so equal
 * criteria hash alike. FilterGroupData depends on this equality when it compares its criteria
 * arrays.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    public class FilterCriterionData : IEquatable<FilterCriterionData>
    {
        public MetaPropertyKeyToken FilterProperty { get; set; }
        public FilterOperator FilterOperator { get; set; }
        public FilterExpressionData ArgumentValue1 { get; set; }
        public bool IsStaticValueForArgumentValue1 { get; set; }
        public FilterExpressionData ArgumentValue2 { get; set; }
        public bool IsStaticValueForArgumentValue2 { get; set; }
        public bool AlwaysOn { get; set; }
        public bool IsSelected { get; set; }
        public bool IsAdHocFilter { get; set; }
        public bool IsAutomaticallyAddAsFilter { get; set; }
        public string FilterCaption { get; set; }
        public bool TimestampIsRelevantWhenFiltering { get; set; }

        /// <summary>
        /// Compares the argument expressions through static object.Equals, so two nulls match and
        /// two non-null expressions fall to FilterExpressionData's value equality; FilterCaption
        /// compares ordinally. This overload makes no runtime type check, so an
        /// AdHocFilterCriterionData and a plain instance with equal values are equal here.
        /// </summary>
        public bool Equals(FilterCriterionData other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return Equals(FilterProperty, other.FilterProperty) && FilterOperator == other.FilterOperator && Equals(ArgumentValue1, other.ArgumentValue1) && IsStaticValueForArgumentValue1 == other.IsStaticValueForArgumentValue1 && Equals(ArgumentValue2, other.ArgumentValue2) && IsStaticValueForArgumentValue2 == other.IsStaticValueForArgumentValue2 && AlwaysOn == other.AlwaysOn && IsSelected == other.IsSelected && IsAdHocFilter == other.IsAdHocFilter && IsAutomaticallyAddAsFilter == other.IsAutomaticallyAddAsFilter && string.Equals(FilterCaption, other.FilterCaption) && TimestampIsRelevantWhenFiltering == other.TimestampIsRelevantWhenFiltering;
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
            // Requires the exact same type, so this overload and the == and != operators built on
            // it treat an AdHocFilterCriterionData and a FilterCriterionData as different even
            // when every property matches.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((FilterCriterionData)obj);
        }

        /// <summary>
        /// Folds each property in the order Equals checks them, multiplying by 397 and XOR-ing;
        /// unchecked lets the product wrap instead of throwing, and null references add 0. Because
        /// every property is settable, changing one while the instance is stored in a hash set or
        /// used as a dictionary key changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (FilterProperty?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (int)FilterOperator;
                hashCode = (hashCode * 397) ^ (ArgumentValue1?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ IsStaticValueForArgumentValue1.GetHashCode();
                hashCode = (hashCode * 397) ^ (ArgumentValue2?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ IsStaticValueForArgumentValue2.GetHashCode();
                hashCode = (hashCode * 397) ^ AlwaysOn.GetHashCode();
                hashCode = (hashCode * 397) ^ IsSelected.GetHashCode();
                hashCode = (hashCode * 397) ^ IsAdHocFilter.GetHashCode();
                hashCode = (hashCode * 397) ^ IsAutomaticallyAddAsFilter.GetHashCode();
                hashCode = (hashCode * 397) ^ (FilterCaption?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ TimestampIsRelevantWhenFiltering.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(FilterCriterionData left, FilterCriterionData right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(FilterCriterionData left, FilterCriterionData right)
        {
            return !Equals(left, right);
        }
    }
}
