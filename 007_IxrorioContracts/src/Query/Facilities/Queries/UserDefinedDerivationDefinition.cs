/*
 * Defines one user-defined derivation: a property token, an aggregation, optional filter data and
 * whether filters apply before the latest value. Instances compare by all five members, so equal
 * definitions collapse to one entry in sets and dictionaries.
 */
using System;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class UserDefinedDerivationDefinition : IEquatable<UserDefinedDerivationDefinition>
    {
        public MetaPropertyKeyToken MetaPropertyKeyToken { get; set; }
        public Guid UniqueId { get; set; }
        public UserDefinedDerivationAggregations Aggregation { get; set; }
        public bool ApplyFiltersBeforeLatestValue { get; set; }
        public FilterData FilterData { get; set; }
        /// <summary>
        /// Leaves every member at its default, such as Guid.Empty for UniqueId and a null token,
        /// until the properties are set.
        /// </summary>
        public UserDefinedDerivationDefinition()
        {           
        }

        public UserDefinedDerivationDefinition(Guid uniqueId, MetaPropertyKeyToken metaPropertyKeyToken, UserDefinedDerivationAggregations aggregation, FilterData filterData, bool applyFiltersBeforeLatestValue = false)
        {
            MetaPropertyKeyToken = metaPropertyKeyToken;
            Aggregation = aggregation;
            FilterData = filterData;
            ApplyFiltersBeforeLatestValue = applyFiltersBeforeLatestValue;
            UniqueId = uniqueId;
        }

        public bool Equals(UserDefinedDerivationDefinition other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            // A null token on either side makes the result false, so two distinct instances with
            // null tokens are never equal, even when all other members match.
            return Aggregation == other.Aggregation &&
                   ApplyFiltersBeforeLatestValue == other.ApplyFiltersBeforeLatestValue &&
                   FilterDataIsEqual(other) &&
                   MetaPropertyKeyToken != null &&
                   other.MetaPropertyKeyToken != null &&
                   MetaPropertyKeyToken.Equals(other.MetaPropertyKeyToken) &&
                   UniqueId.Equals(other.UniqueId);

        }

        /// <summary>
        /// Two nulls match and a single null does not; otherwise FilterData.Equals decides.
        /// </summary>
        private bool FilterDataIsEqual(UserDefinedDerivationDefinition other)
        {
            if (FilterData == null && other.FilterData == null)
            {
                return true;
            }

            return FilterData != null && other.FilterData != null && FilterData.Equals(other.FilterData);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so a subclass instance never equals a base
            // instance.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((UserDefinedDerivationDefinition)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Starts from the enum's integer and folds in each member with *397 then XOR. For
                // example, aggregation 1 and false give 1*397 ^ 0 = 397 before the filter step.
                // Null members hash as 0.
                int hashCode = (int)Aggregation;
                hashCode = (hashCode * 397) ^ ApplyFiltersBeforeLatestValue.GetHashCode();
                hashCode = (hashCode * 397) ^ (FilterData?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (MetaPropertyKeyToken?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ UniqueId.GetHashCode();
                return hashCode;
            }
        }
    }

}
