/*
 * Pairs a property key with a print option type and gives the pair value equality, so equal
 * criteria compare equal through Equals or == and produce the same hash.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.Reports.Primitives
{
    public class SortGroupPrintOptionCriterian : IEquatable<SortGroupPrintOptionCriterian>
    {
        public MetaPropertyKeyToken Property { get; set; }
        public PrintOptionType OptionType { get; set; }

         public bool Equals(SortGroupPrintOptionCriterian other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(other.OptionType, OptionType) && Equals(other.Property, Property);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact runtime type, so this overload returns false for a derived
            // instance.
            if (obj.GetType() != typeof (SortGroupPrintOptionCriterian)) return false;
            return Equals((SortGroupPrintOptionCriterian) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null Property hashes as 0, so a criterion without a property hashes on its
                // option type alone.
                return (OptionType.GetHashCode()*397) ^ (Property != null ? Property.GetHashCode() : 0);
            }
        }

        public static bool operator ==(SortGroupPrintOptionCriterian left, SortGroupPrintOptionCriterian right)
        {
            // Static object.Equals treats two nulls as equal and a single null as unequal before
            // it calls the override.
            return Equals(left, right);
        }

        public static bool operator !=(SortGroupPrintOptionCriterian left, SortGroupPrintOptionCriterian right)
        {
            return !Equals(left, right);
        }
    }
}
