/*
 * Immutable identity of one property column: an id pair, the parent and property names, the
 * attribute name and the data type, all set by the constructor. Equality, hashing and both
 * operators compare all five values, so identifiers work as dictionary keys. GetMetaPropertyKey
 * keeps only the parent and property names to build a plain property key.
 */
using System;
using Meldemex.Core.Primitives;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Primitives
{
    public class MetaPropertyColumnIdentifier : IEquatable<MetaPropertyColumnIdentifier>
    {
        public MetaPropertyColumnIdentifier(IdPair id, string parentName, string propertyName, string attributeName, PropertyDataType propertyType)
        {
            Id = id;
            ParentName = parentName;
            PropertyName = propertyName;
            PropertyType = propertyType;
            AttributeName = attributeName;
        }

        public string AttributeName { get; private set; }
        public IdPair Id { get; private set; }
        public string PropertyName { get; private set; }
        public PropertyDataType PropertyType { get; private set; }

        public string ParentName { get; private set; }    

        /// <summary>
        /// Identifiers that differ only in id, attribute or type map to the same key here.
        /// </summary>
        public MetaPropertyKey GetMetaPropertyKey()
        {
            return new MetaPropertyKey(new MetaParentKey(ParentName), PropertyName);
        }

        public bool Equals(MetaPropertyColumnIdentifier other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Static object.Equals on each member treats two nulls as equal and otherwise calls
            // that member's own Equals.
            return Equals(other.Id, Id) 
                && Equals(other.ParentName, ParentName) 
                && Equals(other.PropertyName, PropertyName) 
                && Equals(other.PropertyType, PropertyType)
                && Equals(other.AttributeName, AttributeName);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match, so an instance of a subclass never equals this type.
            if (obj.GetType() != typeof (MetaPropertyColumnIdentifier)) return false;
            return Equals((MetaPropertyColumnIdentifier) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Null members hash to 0, which agrees with Equals, where two nulls compare equal.
                // Each step multiplies the running hash by 397 and XORs in the next member's hash,
                // and unchecked makes overflow wrap instead of throw.
                int hashCode = (Id != null ? Id.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (ParentName != null ? ParentName.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (PropertyName != null ? PropertyName.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ PropertyType.GetHashCode();
                hashCode = (hashCode * 397) ^ (AttributeName != null ? AttributeName.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// object.Equals checks references and nulls before calling the override, so the operator
        /// never calls itself.
        /// </summary>
        public static bool operator ==(MetaPropertyColumnIdentifier left, MetaPropertyColumnIdentifier right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(MetaPropertyColumnIdentifier left, MetaPropertyColumnIdentifier right)
        {
            return !Equals(left, right);
        }
    }
}
