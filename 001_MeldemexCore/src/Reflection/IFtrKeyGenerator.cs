/*
 * Derives an FtrKey from the type, argument types, member kind and name, expression type and
 * delegate type.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Meldemex.Core.Reflection
{
    public interface IFtrKeyGenerator
    {
        FtrKey GenerateKey(Type type, Type[] argTypes, MemberTypes memberType, string memberName, ExpressionType expressionType, Type delegateType);
    }
}
