/*
 * Makes a string-to-string dictionary comparable by content, with the == and != operators routed
 * through the same check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Meldemex.Core.Collections
{
    /// <summary>
    /// Two rows are equal when they hold the same keys with the same values; the hash code is the
    /// same for all rows to match.
    /// </summary>
    public class StringRow : Dictionary<string, string>, INotifyPropertyChanged, IEquatable<StringRow>
    {
        // Create an event handler.
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public bool Equals(StringRow other)
        {
            // With equal counts, finding each key here in the other with an ordinal-equal value
            // proves identical pairs; {a:1, b:2} against {a:1, c:2} fails at b.
            if (ReferenceEquals(other, null) || Count != other.Count)
            {
                return false;
            }

            foreach (KeyValuePair<string, string> pair in this)
            {
                string otherValue;
                if (!other.TryGetValue(pair.Key, out otherValue) || !string.Equals(pair.Value, otherValue, StringComparison.Ordinal))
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

            // Exact type test, so a subclass instance never equals a StringRow.
            if (obj.GetType() != typeof(StringRow))
            {
                return false;
            }

            return Equals((StringRow)obj);
        }

        public override int GetHashCode()
        {
            // A constant keeps the hash consistent with content-based Equals even after entries
            // are added or changed.
            return 0;
        }

        public static bool operator ==(StringRow left, StringRow right)
        {
            // object.Equals gives true for two nulls, false for one, else calls the override
            // above.
            return Equals(left, right);
        }

        public static bool operator !=(StringRow left, StringRow right)
        {
            return !Equals(left, right);
        }
    }
}
