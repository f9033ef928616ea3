/*
 * Value object naming a DSL property by its parent, property and trait strings. Equality and
 * hashing both use all three strings, so two instances built from equal strings compare equal and
 * hash alike.
 */
using System;

namespace Ixrorio.Core.Dsl
{
    public class DslProperty : IEquatable<DslProperty>
    {
        public string Parent { get; private set; }
        public string Property { get; private set; }
        public string Trait { get; private set; }

        public DslProperty(string parent, string property, string trait)
        {
            Parent = parent;
            Property = property;
            Trait = trait;
        }

        public bool Equals(DslProperty other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            // The static object.Equals makes each comparison null-safe: two null values match, a
            // null and a non-null do not, and strings compare ordinally.
            return Equals(other.Parent, Parent) && Equals(other.Property, Property) && Equals(other.Trait, Trait);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type match means an instance of a subclass is never equal to a DslProperty
            // through this overload.
            if (obj.GetType() != typeof (DslProperty)) return false;
            return Equals((DslProperty) obj);
        }

        public override int GetHashCode()
        {
            // Null parts count as 0. The running value is multiplied by 397 before the next part
            // is XOR-ed in, so swapping Parent and Property usually changes the hash.
            return 
                (((Parent != null ? Parent.GetHashCode() : 0) * 397) ^
                (Property != null ? Property.GetHashCode() : 0)) * 397 ^
                (Trait != null ? Trait.GetHashCode() : 0);
        }

        public static bool operator ==(DslProperty left, DslProperty right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(DslProperty left, DslProperty right)
        {
            return !Equals(left, right);
        }
    }
}
