using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Meldemex.Core.Enumeration
{
    /// <summary>
    /// A closed set of named values kept as the public static fields of T. Two items are equal when
    /// they have the same type and value; values need not be unique, and a lookup by value gives
    /// the first field declared with it.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class Enumeration<T, TValue> : IComparable
        where T : Enumeration<T, TValue>
        where TValue : IComparable
    {
        protected Enumeration(TValue value, string displayName)
        {
            Value = value;
            DisplayName = displayName;
        }

        [DataMember]
        public TValue Value { get; private set; }

        [DataMember]
        public string DisplayName { get; private set; }

        /// <summary>
        /// The public static fields of T in declaration order. Fields not yet set (while T's static
        /// fields are still being built) are left out.
        /// </summary>
        public static IEnumerable<T> GetAll()
        {
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(f => typeof(T).IsAssignableFrom(f.FieldType))
                .Select(f => (T)f.GetValue(null))
                .Where(x => x != null)
                .ToArray();
        }

        public static IEnumerable<T> GetAll(Func<T, bool> predicate)
        {
            return GetAll().Where(predicate).ToArray();
        }

        public static T FromValue(TValue value)
        {
            var item = GetAll().FirstOrDefault(x => x.Value.CompareTo(value) == 0);
            if (item == null)
            {
                throw new ArgumentOutOfRangeException(nameof(value), value, $"'{value}' is not a valid value of {typeof(T).Name}.");
            }
            return item;
        }

        public int CompareTo(object other)
        {
            return Value.CompareTo(((Enumeration<T, TValue>)other).Value);
        }

        public override bool Equals(object obj)
        {
            var other = obj as Enumeration<T, TValue>;
            return other != null && GetType() == other.GetType() && Value.CompareTo(other.Value) == 0;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    /// <summary>
    /// An enumeration with integer values.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class Enumeration<T> : Enumeration<T, int>
        where T : Enumeration<T>
    {
        protected Enumeration(int value, string displayName)
            : base(value, displayName)
        {
        }

        public static T FromInt32(int value)
        {
            return FromValue(value);
        }
    }
}
