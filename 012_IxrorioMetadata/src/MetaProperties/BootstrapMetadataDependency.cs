/*
 * Identifies one attribute of one property of one parent by value, so dependency graphs can keep
 * it in hash sets and compare it by content. Equality and hashing use all three strings, and the
 * extension turns it into a property key that drops the attribute.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties
{
    public class BootstrapMetadataDependency : IEquatable<BootstrapMetadataDependency>
    {
        public string Parent { get; private set; }
        public string Property { get; private set; }
        public string Attribute { get; private set; }

        public BootstrapMetadataDependency(string parent, string property, string attribute)
        {
            Parent = parent;
            Property = property;
            Attribute = attribute;
        }

        public override string ToString()
        {
            return Parent + "." + Property + "." + Attribute;
        }

        public bool Equals(BootstrapMetadataDependency other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Static object.Equals handles nulls, so two dependencies with a null Property still
            // match; the string comparison is ordinal and case-sensitive.
            return Equals(other.Parent, Parent) && Equals(other.Property, Property) && Equals(other.Attribute, Attribute);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Exact type check: an instance of a derived type never equals a base instance, which
            // keeps Equals symmetric.
            if (obj.GetType() != typeof(BootstrapMetadataDependency))
            {
                return false;
            }
            return Equals((BootstrapMetadataDependency)obj);
        }

        public override int GetHashCode()
        {
            // Unchecked lets the multiply-by-397 chain wrap on overflow instead of throwing; a
            // null part contributes 0.
            unchecked
            {
                var hashCode = (Parent != null ? Parent.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Property != null ? Property.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Attribute != null ? Attribute.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(BootstrapMetadataDependency left, BootstrapMetadataDependency right)
        {
            // object.Equals returns true for two nulls and false for exactly one before reaching
            // the overridden Equals, so neither operator throws on null.
            return Equals(left, right);
        }
        
        public static bool operator!=(BootstrapMetadataDependency left, BootstrapMetadataDependency right)
        {
            return !Equals(left, right);
        }
    }

    public static class BootstrapMetadataDependencyExtensions
    {
        /// <summary>
        /// Attribute is discarded, so dependencies that differ only by attribute map to the same
        /// key.
        /// </summary>
        public static MetaPropertyKey ToMetaPropertyKey(this BootstrapMetadataDependency d)
        {
            return new MetaPropertyKey(new MetaParentKey(d.Parent), d.Property);
        }        
    }
}
