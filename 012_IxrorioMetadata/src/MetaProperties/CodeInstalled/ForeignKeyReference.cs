/*
 * Immutable value object that names a foreign key by its table, key field and referenced table.
 * Equality and hashing cover all three strings, so instances can serve as dictionary or set keys.
 */
using Meldemex.Core.Extensions;
using Ixrorio.Core;
using System;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class ForeignKeyReference : IEquatable<ForeignKeyReference>
    {
        public string Table { get; private set; }
        public string FkField { get; private set; }
        public string FkRefTable { get; private set; }

        /// <summary>
        /// Any argument for which IsEmpty is true is rejected with an IxrorioException before any
        /// property is set.
        /// </summary>
        public ForeignKeyReference(string table, string fkField, string fkRefTable)
        {
            if (table.IsEmpty()) throw new IxrorioException("'table' parameter cannot be null");
            if (fkField.IsEmpty()) throw new IxrorioException("'fkField' parameter cannot be null");
            if (fkRefTable.IsEmpty()) throw new IxrorioException("'fkRefTable' parameter cannot be null");
            Table = table;
            FkField = fkField;
            FkRefTable = fkRefTable;
        }

        /// <summary>
        /// Each field is compared with string equality, which is ordinal and case-sensitive.
        /// </summary>
        public bool Equals(ForeignKeyReference other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return Equals(other.Table, Table) &&
                   Equals(other.FkField, FkField) &&
                   Equals(other.FkRefTable, FkRefTable);
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact runtime type must match, so an instance of a derived class never equals a
            // ForeignKeyReference.
            if (obj.GetType() != typeof(ForeignKeyReference)) return false;
            return Equals((ForeignKeyReference)obj);
        }

        /// <summary>
        /// unchecked lets the multiply-by-397 steps wrap on overflow. For example, with string
        /// hashes 1, 2 and 3: 1*397 = 397, and 397 XOR 2 = 399; then 399*397 = 158403, and 158403
        /// XOR 3 = 158400.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = Table.GetHashCode();
                result = (result * 397) ^ FkField.GetHashCode();
                result = (result * 397) ^ FkRefTable.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// object.Equals handles nulls first: two nulls compare equal and one null compares
        /// unequal. Otherwise the Equals(object) override decides.
        /// </summary>
        public static bool operator ==(ForeignKeyReference left, ForeignKeyReference right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ForeignKeyReference left, ForeignKeyReference right)
        {
            return !Equals(left, right);
        }
    }
}
