/*
 * Serves as a value key for finding column descriptors by table, field and facility code. Two keys
 * are equal when all three strings match exactly and case-sensitively, and the hash mixes the same
 * three values so equal keys collide in dictionaries and sets.
 */
using System;
using Meldemex.Core.Extensions;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class ColumnDescriptorLookupKey : IEquatable<ColumnDescriptorLookupKey>
    {
        public ColumnDescriptorLookupKey(string table, string field, string facilityCode)
        {
            Table = table;
            Field = field;
            FacilityCode = facilityCode;
        }

        public bool Equals(ColumnDescriptorLookupKey other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Static object.Equals treats null on both sides as a match, so two keys whose parts
            // are all null are equal.
            return string.Equals(Table, other.Table) && string.Equals(Field, other.Field) && Equals(FacilityCode, other.FacilityCode);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact runtime type, so an instance of a derived class is not equal to a
            // base instance here.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((ColumnDescriptorLookupKey)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying by 397 before each XOR makes position matter, so swapping Table and
                // Field usually changes the hash; a null part adds 0.
                return ((Table != null ? Table.GetHashCode() : 0) * 397 ^ (Field != null ? Field.GetHashCode() : 0)) * 397 ^
                       (FacilityCode != null ? FacilityCode.GetHashCode() : 0);
            }
        }

        public static bool operator ==(ColumnDescriptorLookupKey left, ColumnDescriptorLookupKey right)
        {
            // Static object.Equals deals with null on either side before calling the overridden
            // Equals.
            return Equals(left, right);
        }

        public static bool operator !=(ColumnDescriptorLookupKey left, ColumnDescriptorLookupKey right)
        {
            return !Equals(left, right);
        }

        public string Table { get; set; }

        public string Field { get; set; }

        public string FacilityCode { get; set; }

        public override string ToString()
        {
            return "{0}, {1}, {2}".FormatWith(Table, Field, FacilityCode);
        }
    }
}
