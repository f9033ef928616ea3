/*
 * Defines an immutable foreign key as three strings: a table, the field holding the key, and the
 * table it points to. Equality compares the values of all three.
 */
using System;
using Meldemex.Core.Extensions;
using Ixrorio.Core;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled
{
    public class ForeignKeyDefinition : IEquatable<ForeignKeyDefinition>
    {
        public string Table { get; private set; }
        public string FkField { get; private set; }
        public string FkTable { get; private set; }

        public ForeignKeyDefinition(string table, string fkField, string fkTable)
        {
            // Each name must pass the IsEmpty check or construction throws IxrorioException, and
            // only the constructor sets the properties.
            if (table.IsEmpty()) throw new IxrorioException("'table' parameter cannot be null");
            if (fkField.IsEmpty()) throw new IxrorioException("'fkField' parameter cannot be null");
            if (fkTable.IsEmpty()) throw new IxrorioException("'fkTable' parameter cannot be null");

            Table = table;
            FkField = fkField;
            FkTable = fkTable;
        }

        public bool Equals(ForeignKeyDefinition other)
        {
            if ((object)other == null) return false;
            if (ReferenceEquals(this, other)) return true;

            // Each string is compared through object.Equals, which is ordinal and case-sensitive,
            // so "Pipeline" and "pipeline" make different keys.
            return object.Equals(other.Table, Table) && object.Equals(other.FkField, FkField) && object.Equals(other.FkTable, FkTable);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type test means a subclass instance never equals a base instance.
            if (obj.GetType() != typeof(ForeignKeyDefinition)) return false;
            return Equals((ForeignKeyDefinition)obj);
        }

        public override int GetHashCode()
        {
            // Mixes the three string hashes with multiplier 397 and XOR; overflow wraps in the
            // default unchecked context.
            return (Table.GetHashCode() * 397 ^ FkField.GetHashCode()) * 397 ^ FkTable.GetHashCode();
        }

        public static bool operator ==(ForeignKeyDefinition left, ForeignKeyDefinition right)
        {
            // Going through object.Equals makes two nulls equal and makes a null unequal to any
            // instance.
            return object.Equals(left, right);
        }

        public static bool operator !=(ForeignKeyDefinition left, ForeignKeyDefinition right)
        {
            return !object.Equals(left, right);
        }
    }
}
