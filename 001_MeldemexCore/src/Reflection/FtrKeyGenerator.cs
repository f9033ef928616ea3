/*
 * Creates FtrKey instances for a member delegate from its owner type, argument types, member kind,
 * member name, expression type and delegate type. The hash code is computed at once and stored in
 * the key. GenerateByteKey is handed over so the key builds its byte form only when first needed.
 * Both forms are built from the parts' hash codes, so apart from Type, which FtrKey also compares
 * directly, parts are matched through those codes.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Meldemex.Core.Reflection
{
    [Serializable]
    public class FtrKeyGenerator : IFtrKeyGenerator
    {
        /// <summary>
        /// Generate a unique key for a given set of type, arg types, member type, member name,
        /// expression type and delegate type.
        /// </summary>
        /// <param name="type">The owner type.</param>
        /// <param name="argTypes">The constructor argument types.</param>
        /// <param name="memberType">The member type (e.g, Constructor, Property, etc).</param>
        /// <param name="memberName">The member name (e.g, the property name).</param>
        /// <param name="expressionType">The expression type.</param>
        /// <param name="delegateType">The resulting delegate type, <see cref="Func{T}"/> or <see cref="Action"/>.</param>
        /// <returns>A <see cref="FtrKey"/> instance.</returns>
        public FtrKey GenerateKey(Type type, Type[] argTypes, MemberTypes memberType, string memberName, 
            ExpressionType expressionType, Type delegateType)
        {
            var hashcode = GenerateHashCode(type, argTypes, memberType, memberName, expressionType, delegateType);
            // FtrKey invokes this method group on the first read of its Key property and keeps the
            // result.
            return new FtrKey(type, argTypes, memberType, memberName, expressionType, delegateType, hashcode, GenerateByteKey);
        }

        private int GenerateHashCode(Type type, Type[] argTypes, MemberTypes memberType, string memberName,
            ExpressionType expressionType, Type delegateType)
        {
            // XOR ignores order and cancels pairs, so argument types (int, string) and (string,
            // int) hash alike, and two identical argument types add nothing. type and delegateType
            // must be non-null, while a null memberName adds 0.
            var hashcode = type.GetHashCode() ^ memberType.GetHashCode() ^
                           (memberName == null ? 0 : memberName.GetHashCode())
                           ^ expressionType.GetHashCode() ^ delegateType.GetHashCode();
            if (argTypes == null) return hashcode;
            for (var i = 0; i < argTypes.Length; i++)
            {
                hashcode ^= argTypes[i].GetHashCode();
            }
            return hashcode;
        }

        private byte[] GenerateByteKey(Type type, Type[] argTypes, MemberTypes memberType, string memberName,
            ExpressionType expressionType, Type delegateType)
        {
            const int intSizeBytes = sizeof(int);
            // There are four fixed 4-byte slots, for type, member kind, expression type and
            // delegate type, plus one per argument type and one for a name. For example, two
            // argument types and a name give (4 + 2 + 1) * 4 = 28 bytes.
            var size =
                (4 +
                 (argTypes == null || argTypes.Length == 0 ? 0 : argTypes.Length) +
                 (memberName == null ? 0 : 1)) * intSizeBytes;
            var key = new byte[size];
            var temp = BitConverter.GetBytes(type.GetHashCode());
            for (var i = 0; i < intSizeBytes; i++)
            {
                key[i] = temp[i];
            }
            temp = BitConverter.GetBytes(memberType.GetHashCode());
            var offset = intSizeBytes;
            for (var i = 0; i < intSizeBytes; i++)
            {
                key[offset + i] = temp[i];
            }
            if (memberName != null)
            {
                // The name slot sits at offset 8, which moves expression type and delegate type
                // from offsets 8 and 12 to 12 and 16.
                offset += intSizeBytes;
                temp = BitConverter.GetBytes(memberName.GetHashCode());
                for (var i = 0; i < intSizeBytes; i++)
                {
                    key[offset + i] = temp[i];
                }
            }
            offset += intSizeBytes;
            temp = BitConverter.GetBytes(expressionType.GetHashCode());
            for (var i = 0; i < intSizeBytes; i++)
            {
                key[offset + i] = temp[i];
            }
            offset += intSizeBytes;
            temp = BitConverter.GetBytes(delegateType.GetHashCode());
            for (var i = 0; i < intSizeBytes; i++)
            {
                key[offset + i] = temp[i];
            }
            if (argTypes == null) return key;
            // Argument type slots follow the delegate type in order, so unlike the XOR hash the
            // byte key tells (int, string) from (string, int).
            for (var j = 0; j < argTypes.Length; j++)
            {
                offset += intSizeBytes;
                temp = BitConverter.GetBytes(argTypes[j].GetHashCode());
                for (var i = 0; i < intSizeBytes; i++)
                {
                    key[offset + i] = temp[i];
                }
            }
            return key;
        }
    }
}
