/*
 * Pairs a property name with the meta parent key it belongs to. Equality, hashing and both
 * operators use only these two members, so instances can act as dictionary or set keys as long as
 * neither member changes once inserted.
 */
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Primitives
{
    public class CaptionPropertySearchResult : IEquatable<CaptionPropertySearchResult>
    {
        public string PropertyName { get; set; }
        public MetaParentKey BaseMetaParentKey { get; set; }

        public bool Equals(CaptionPropertySearchResult other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Equals(other.PropertyName, PropertyName) &&
                Equals(other.BaseMetaParentKey, BaseMetaParentKey);
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type check, so a subclass instance never equals a base instance with the same
            // values.
            if (obj.GetType() != typeof(CaptionPropertySearchResult)) return false;
            return Equals((CaptionPropertySearchResult)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply wrap on overflow instead of throwing; hashes 1 and 2
                // give (1*397)^2 = 399.
                return (PropertyName.GetHashCode() * 397) ^ BaseMetaParentKey.GetHashCode();
            }
        }

        /// <summary>
        /// Static object.Equals returns true for two nulls and false for one, and otherwise calls
        /// the Equals(object) override.
        /// </summary>
        public static bool operator ==(CaptionPropertySearchResult left, CaptionPropertySearchResult right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(CaptionPropertySearchResult left, CaptionPropertySearchResult right)
        {
            return !Equals(left, right);
        }
    }
}
