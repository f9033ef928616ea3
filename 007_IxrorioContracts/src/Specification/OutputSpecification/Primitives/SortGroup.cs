/*
 * Describes one sort level: a property key and a sort order, plus print options such as page
 * breaks, header printing, sums and additional fields.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public class SortGroup : IEquatable<SortGroup>
    {
        public SortGroup()
        {
            // AdditionalFields starts as an empty array, so it can be enumerated without a null
            // check.
            AdditionalFields = new SortGroupAdditionalField[0];
        }
    
        public virtual MetaPropertyKey MetaPropertyKey { get; set; }
        public virtual OrderBy SortOrder { get; set; }
        public virtual bool PageBreak { get; set; }
        public virtual bool PrintInHeader { get; set; }
        public virtual bool PrintSums { get; set; }
        public virtual SortGroupAdditionalField[] AdditionalFields { get; set; }

        public bool Equals(SortGroup other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Only MetaPropertyKey and SortOrder decide equality, so two groups that differ only
            // in print flags or AdditionalFields are equal.
            return Equals(other.MetaPropertyKey, MetaPropertyKey) && Equals(other.SortOrder, SortOrder);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An instance whose runtime type derives from SortGroup fails this check, so this
            // overload returns false for it.
            if (obj.GetType() != typeof (SortGroup)) return false;
            return Equals((SortGroup) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null key contributes 0, so a group without a key hashes on its sort order
                // alone.
                return ((MetaPropertyKey != null ? MetaPropertyKey.GetHashCode() : 0)*397) ^ SortOrder.GetHashCode();
            }
        }

        public static bool operator ==(SortGroup left, SortGroup right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(SortGroup left, SortGroup right)
        {
            return !Equals(left, right);
        }
    }
}
