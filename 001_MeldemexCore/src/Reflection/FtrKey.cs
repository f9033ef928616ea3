using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Meldemex.Core.Reflection
{
    [Serializable]
    public class FtrKey : IEquatable<FtrKey>
    {
        /// <summary>
        /// Precomputed by the key generator and used both for GetHashCode and as the first equality
        /// check.
        /// </summary>
        private readonly int hashcode;
        private byte[] key;
        /// <summary>
        /// Produces the byte key on first use of Key, so keys used only for lookups that never
        /// compare skip building it.
        /// </summary>
        private readonly Func<Type, Type[], MemberTypes, string, ExpressionType, Type, byte[]> keyGenerator;

        public FtrKey(Type type, Type[] argTypes, MemberTypes memberType, string memberName,
            ExpressionType expressionType, Type delegateType, int hashcode,
            Func<Type, Type[], MemberTypes, string, ExpressionType, Type, byte[]> keyGenerator)
        {
            Type = type;
            ArgTypes = argTypes;
            MemberType = memberType;
            MemberName = memberName;
            ExpressionType = expressionType;
            DelegateType = delegateType;
            this.hashcode = hashcode;
            this.keyGenerator = keyGenerator;
        }

        /// <summary>
        /// The type for which the delegate exists.
        /// </summary>
        public Type Type { get; private set; }

        /// <summary>
        /// The constructor argument types.
        /// </summary>
        public Type[] ArgTypes { get; private set; }

        /// <summary>
        /// The member type.
        /// </summary>
        public MemberTypes MemberType { get; private set; }

        /// <summary>
        /// The name of the member type.
        /// </summary>
        public string MemberName { get; private set; }

        /// <summary>
        /// The expression type for the lambda expression.
        /// </summary>
        public ExpressionType ExpressionType { get; private set; }

        /// <summary>
        /// The delegate type, represented by a <see cref="Func{TResult}"/> or <see cref="Action{T}"/>.
        /// </summary>
        public Type DelegateType { get; private set; }

        /// <summary>
        /// A byte array to used as a key in a <see cref="System.Collections.Generic.Dictionary{TKey,TValue}"/>.
        /// </summary>
        public byte[] Key { get { return key ?? (key = keyGenerator(Type, ArgTypes, MemberType, MemberName, ExpressionType, DelegateType)); } }

        /// <summary>
        /// The resolved member info for the lambda expression.
        /// </summary>
        public MemberInfo ResolvedMemberInfo { get; private set; }

        public void SetResolvedMemberInfo(MemberInfo memberInfo)
        {
            ResolvedMemberInfo = memberInfo;
        }

        /// <summary>
        /// Order runs cheapest first: hash code, then Type, then the byte key. The byte key is
        /// built from hash codes only, so different members whose hashes match would compare equal.
        /// </summary>
        public bool Equals(FtrKey other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            if (hashcode != other.hashcode) return false;
            if (Type != other.Type) return false;
            if (Key.Length != other.Key.Length) return false;
            for (var i = 0; i < Key.Length; i++)
            {
                // Reads the field directly, relying on the Key reads above to have filled it for
                // both instances.
                if (key[i] != other.key[i]) return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            // A non-FtrKey argument makes the cast throw rather than return false.
            return Equals((FtrKey)obj);
        }

        public override int GetHashCode()
        {
            return hashcode;
        }

        /// <summary>
        /// A null left operand is equal only to a null right operand.
        /// </summary>
        public static bool operator ==(FtrKey left, FtrKey right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(FtrKey left, FtrKey right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            const string outputFormat =
                "FtrKey{{ Type: {0}, ArgTypes: {1}, MemberType: {2}, MemberName: {3}, ExpressionType: {4}, DelegateType: {5}, Hashcode: {6} }}";
            var args = ArgTypes == null ? "" : string.Join(", ", ArgTypes.Cast<object>());
            var argTypes = "[ " + args + " ]";
            
            return string.Format(outputFormat, Type, argTypes, MemberType, MemberName, ExpressionType, DelegateType, hashcode);
        }
    }
}
