/*
 * Gives subclasses value-based equality by reflecting over their instance fields, which include
 * the hidden backing fields of auto-properties. Equals(object) casts to T and hands off to
 * Equals(T), and == routes through Equals(object), so every comparison ends in the same field
 * walk. DateTime values, plain or nullable, are compared and hashed by their long date string
 * alone, so the time of day has no effect.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public abstract class ValueObject<T> : IEquatable<T> where T : class
    {
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // A value that is not a T becomes null here, and Equals(T) then returns false.
            var other = obj as T;

            return Equals(other);
        }

        public override int GetHashCode()
        {
            IEnumerable<FieldInfo> fields = GetFields();

            // Folds each non-null field as hash*59 + fieldHash; one non-null field hashing to 5
            // gives 17*59+5 = 1008. Null fields leave the hash unchanged.
            int hash = 17;

            foreach (var field in fields)
            {
                var value = field.GetValue(this);
                if (value != null)
                    hash = (hash*59) + (value is DateTime ? ((DateTime)value).ToLongDateString().GetHashCode() : value.GetHashCode());
            }
            return hash;
        }

        public virtual bool Equals(T other)
        {
            if (other == null)
                return false;

            var t = GetType();
            // Reads each field of this instance's runtime type from both objects and returns false
            // at the first one that differs.
            var fields = t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            foreach (var field in fields)
            {
                var otherFieldvalue = field.GetValue(other);
                var thisFieldvalue = field.GetValue(this);

                if (otherFieldvalue == null)
                {
                    if (thisFieldvalue != null)
                        return false;
                }
                else if (typeof(DateTime).IsAssignableFrom(field.FieldType) || typeof(DateTime?).IsAssignableFrom(field.FieldType))
                {
                    // Compare as strings to disregard time in the equality comparison
                    if (thisFieldvalue == null)
                        return false;
                    // Times of 08:00 and 17:30 on the same day produce the same string and pass;
                    // the string follows the current culture.
                    var lhs = ((DateTime)otherFieldvalue).ToLongDateString();
                    var rhs = ((DateTime)thisFieldvalue).ToLongDateString();
                    if (!lhs.Equals(rhs))
                        return false;
                }
                else if (!otherFieldvalue.Equals(thisFieldvalue))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Walks from the runtime type through each base type up to Object, so the hash also sees
        /// private fields declared on base classes.
        /// </summary>
        private IEnumerable<FieldInfo> GetFields()
        {
            Type t = GetType();

            List<FieldInfo> fields = new List<FieldInfo>();

            while (t != typeof(Object))
            {
                fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
                t = t.BaseType;
            }

            return fields;
        }

        public static bool operator ==(ValueObject<T> x, ValueObject<T> y)
        {
            // Two null operands are equal; a null left operand against a non-null right one is
            // not.
            if (ReferenceEquals(x, null))
                return ReferenceEquals(y, null);
            return x.Equals(y);
        }

        public static bool operator !=(ValueObject<T> x, ValueObject<T> y)
        {
            return !(x == y);
        }
    }
}
