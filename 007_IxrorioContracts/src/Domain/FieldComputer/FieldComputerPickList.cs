/*
 * Describes a pick list for a field-computer field: a field name, its items, and a display style
 * and sort order. Two lists compare equal, and hash alike, when their FieldName strings match.
 * Items, ReadStyle and SortOrder play no part in equality. The == and != operators route through
 * object.Equals, so null operands are handled before any member is read.
 */
using System;
using Ixrorio.Core.PickLists;

namespace Ixrorio.Contracts.Domain.FieldComputer
{
    public class FieldComputerPickList : IEquatable<FieldComputerPickList>
    {
        #region IEquatable<FieldComputerPickList>

        public bool Equals(FieldComputerPickList other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // object.Equals treats two null FieldNames as equal and compares strings ordinally,
            // case included.
            return object.Equals(other.FieldName, FieldName);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Requires the exact type, so a subclass instance never equals a
            // FieldComputerPickList.
            if (obj.GetType() != typeof(FieldComputerPickList))
                return false;

            return Equals((FieldComputerPickList)obj);
        }

        public override int GetHashCode()
        {
            // A null FieldName hashes to 0, matching Equals treating two nulls as equal; changing
            // FieldName changes the hash.
            return FieldName == null ? 0 : FieldName.GetHashCode();
        }

        public static bool operator ==(FieldComputerPickList left, FieldComputerPickList right)
        {
            return object.Equals(left, right);
        }

        public static bool operator !=(FieldComputerPickList left, FieldComputerPickList right)
        {
            return !object.Equals(left, right);
        }
        #endregion

        public string FieldName { get; set; }
        public FieldComputerPickListItem[] Items { get; set; }
        public PickListItemDisplayStyle ReadStyle { get; set; }
        public PickListSortOrder SortOrder { get; set; }
    }

    public class FieldComputerPickListItem
    {
        public string Value { get; set; }
        public string Display { get; set; }
        public string VisibilityExpression { get; set; }
    }
}
