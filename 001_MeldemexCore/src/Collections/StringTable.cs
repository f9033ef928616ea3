using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Meldemex.Core.Collections
{
    /// <summary>
    /// A table of rows keyed by int, with column names kept separately. Equality holds for any two
    /// non-null tables, whatever their rows or columns.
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

        /// <summary>
        /// Column names are not checked against the keys in the rows.
        /// </summary>
        public List<string> ColumnNames { get; private set; }

        #endregion

        #region Public Methods

        public bool Equals(StringTable other)
        {
            // Only null makes this false; rows and column names are not compared.
            return !ReferenceEquals(other, null);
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

            // An exact type check, so a subclass instance is never equal to a StringTable.
            if (obj.GetType() != typeof(StringTable))
            {
                return false;
            }

            return Equals((StringTable)obj);
        }

        public override int GetHashCode()
        {
            // A constant hash keeps equal tables hashing alike, but all tables share one bucket.
            return 0;
        }

        /// <summary>
        /// Equals(object, object) handles null on either side, so two nulls compare equal and one
        /// null does not.
        /// </summary>
        public static bool operator ==(StringTable left, StringTable right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(StringTable left, StringTable right)
        {
            return !Equals(left, right);
        }

        #endregion
    }
}
