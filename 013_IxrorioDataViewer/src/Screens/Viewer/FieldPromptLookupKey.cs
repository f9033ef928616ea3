/*
 * Provides an immutable three-part key of table, field and facility code for lookups in hashed
 * collections. Equality compares all three strings ordinally and case-sensitively, and two null
 * parts count as equal. The hash combines the same three parts, so equal keys always give equal
 * hashes. Because the setters are private, a key's hash cannot change after it has been placed in
 * a dictionary.
 */
using System;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    /// <summary>
    /// A case sensitive (Table, Field, FacilityCode) converter key.
    /// </summary>
    public class FieldPromptLookupKey : IEquatable<FieldPromptLookupKey>
    {
        public FieldPromptLookupKey(string table, string field, string facilityCode)
        {
            this.Table = table;
            this.Field = field;
            this.FacilityCode = facilityCode;
        }

        public string Table { get; private set; }
        public string Field { get; private set; }
        public string FacilityCode { get; private set; }

        public bool Equals(FieldPromptLookupKey other)
        {
            if(ReferenceEquals(other, null))
            {
                return false;
            }

            if(ReferenceEquals(this, other))
            {
                return true;
            }
            return String.Equals(this.Table, other.Table) && String.Equals(this.Field, other.Field) && String.Equals(this.FacilityCode, other.FacilityCode);
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            if(ReferenceEquals(this, obj))
            {
                return true;
            }

            // Comparing runtime types makes keys of different derived types unequal even when
            // their parts match.
            if(obj.GetType() != this.GetType())
            {
                return false;
            }

            return Equals((FieldPromptLookupKey) obj);
        }

        public override int GetHashCode()
        {
            // Each part's hash, with null counted as 0, is multiplied by 397 and XORed with the
            // next, so the order of parts matters: swapping Table and Field usually changes the
            // hash.
            return ((this.Table != null
                           ? this.Table.GetHashCode()
                           : 0)*397 ^ (this.Field != null
                                               ? this.Field.GetHashCode()
                                               : 0))*397 ^ (this.FacilityCode != null
                                                                  ? this.FacilityCode.GetHashCode()
                                                                  : 0);
        }

        public static bool operator ==(FieldPromptLookupKey left, FieldPromptLookupKey right) { return Equals(left, right); }
        public static bool operator !=(FieldPromptLookupKey left, FieldPromptLookupKey right) { return !Equals(left, right); }
    }
}
