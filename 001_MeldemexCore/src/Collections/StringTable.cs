/*
 * Compares int-keyed tables of StringRow by content: column names must match in order and each row
 * key must map to an equal row in the other table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Meldemex.Core.Collections
{
    /// <summary>
    /// A table of rows keyed by int, with column names kept separately. Two tables are equal when
    /// their rows and column names are equal.
    /// </summary>
    public class StringTable : Dictionary<int, StringRow>, INotifyPropertyChanged, IEquatable<StringTable>
    {
        #region Constructors

        public StringTable()
        {
            ColumnNames = new List<string>();
        }

        #endregion

        #region Public Events

        // Create an event handler.
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        #endregion

        #region Public Properties

        public List<string> ColumnNames { get; private set; }

        #endregion

        #region Public Methods

        public bool Equals(StringTable other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Cheap count checks come first; with equal row counts, checking one direction below
            // is enough to prove the key sets match.
            if (Count != other.Count || ColumnNames.Count != other.ColumnNames.Count)
            {
                return false;
            }

            // Column order matters: [id, name] does not equal [name, id].
            for (int i = 0; i < ColumnNames.Count; i++)
            {
                if (!string.Equals(ColumnNames[i], other.ColumnNames[i], StringComparison.Ordinal))
                {
                    return false;
                }
            }

            foreach (KeyValuePair<int, StringRow> pair in this)
            {
                StringRow otherRow;
                // This two-argument Equals is the static object.Equals, so two null rows count as
                // equal and non-null rows use StringRow's content comparison.
                if (!other.TryGetValue(pair.Key, out otherRow) || !Equals(pair.Value, otherRow))
                {
                    return false;
                }
            }

            return true;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type test, so a subclass instance never equals a StringTable.
            if (obj.GetType() != typeof(StringTable))
            {
                return false;
            }

            return Equals((StringTable)obj);
        }

        public override int GetHashCode()
        {
            // A constant keeps the hash consistent with content-based Equals while rows and column
            // names change.
            return 0;
        }

        public static bool operator ==(StringTable left, StringTable right)
        {
            // Null-safe: two nulls are equal, one null is not.
            return Equals(left, right);
        }

        public static bool operator !=(StringTable left, StringTable right)
        {
            return !Equals(left, right);
        }

        #endregion
    }
}
