/*
 * Wraps a MemberInfo so it can be converted implicitly to and from MemberInfo, to MethodInfo and
 * to its name, and cast to property, field or method info. The static Of overloads turn a lambda
 * into a Member, and the last one unwraps an optional unary node around a member access.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Meldemex.Core.Reflection
{
    public class Member
    {
        public MemberInfo Info { get; private set; }

        public Member(MemberExpression expression)
        {
            Info = expression.Member;
        }

        public Member(MemberInfo info)
        {
            Info = info;
        }

        /// <summary>
        /// Each As method is a plain cast and throws InvalidCastException when Info is a different
        /// kind of member.
        /// </summary>
        public PropertyInfo AsProperty()
        {
            return (PropertyInfo)Info;
        }

        public FieldInfo AsField()
        {
            return (FieldInfo)Info;
        }

        public MethodInfo AsMethod()
        {
            return (MethodInfo)Info;
        }

        public override string ToString()
        {
            return Info.Name;
        }

        /// <summary>
        /// Needs a non-null Member; the MemberInfo and MethodInfo conversions below map null to
        /// null instead.
        /// </summary>
        public static implicit operator string(Member member)
        {
            return member.ToString();
        }

        public static implicit operator MemberInfo(Member member)
        {
            if (member == null) return null;
            return member.Info;
        }

        public static implicit operator MethodInfo(Member member)
        {
            if (member == null) return null;
            // A member that is not a method makes AsMethod throw.
            return member.AsMethod();
        }

        public static implicit operator Member(MemberInfo memberInfo)
        {
            return new Member(memberInfo);
        }

        public static Member Of(Expression<Action> methodCall)
        {
            return methodCall.AsMethod();
        }

        public static Member Of<T>(Expression<Action<T>> methodCall)
        {
            return methodCall.AsMethod();
        }

        public static Member Of(Expression<Func<object>> member)
        {
            return member.AsMemberOrMethod();
        }

        public static Member Of<T>(Expression<Func<T, object>> member)
        {
            return member.AsMemberOrMethod();
        }

        public static Member Of<T, K>(Expression<Func<T, K>> member)
        {
            return member.AsMemberOrMethod();
        }

        public static Member Of<T>(Expression<Func<T>> expression)
        {
            // For example, with T as object, () => item.Count on an int property has a Convert
            // body whose operand is the member access. Any other body fails the cast below.
            var operand =
                expression.Body is UnaryExpression
                    ? (expression.Body as UnaryExpression).Operand 
                    : expression.Body;

            return new Member(((MemberExpression)operand).Member);
        }
    }
}
