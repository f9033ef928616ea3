/*
 * Pairs a property key with a value and compares pairs by content, so instances with equal value
 * and key match in sets and dictionaries.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class IntelligentKeyValue : IEquatable<IntelligentKeyValue>
    {
        public object PropertyValue { get; set; }
        public MetaPropertyKey PropertyKey { get; set; }

        public bool Equals(IntelligentKeyValue other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // The static object.Equals handles a null value on either side.
            return Equals(other.PropertyValue, PropertyValue) && Equals(other.PropertyKey, PropertyKey);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means a subclass instance never equals this type.
            if (obj.GetType() != typeof (IntelligentKeyValue)) return false;
            return Equals((IntelligentKeyValue)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Unchecked arithmetic lets the multiply wrap on overflow. For example, value hash
                // 2 and key hash 5 give 2*397 ^ 5 = 799. Both properties are settable, so leave
                // them unchanged while an instance is used as a key.
                return ((PropertyValue != null) ? PropertyValue.GetHashCode() : 0)*397 ^ ((PropertyKey != null) ? PropertyKey.GetHashCode() : 0);
            }
        }
    }
}
