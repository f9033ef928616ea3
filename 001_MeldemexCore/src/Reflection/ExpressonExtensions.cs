/*
 * Extension methods that return the name of the member a lambda body accesses, such as x => x.Name
 * or () => item.Name. When a lambda that returns object reads a value-type member, its body is a
 * Convert node, which is unwrapped first. The instance overloads use their receiver only for type
 * inference and pass the lambda on to the matching expression overload.
 */
using System;
using System.Linq.Expressions;
using Meldemex.Core.Extensions;

namespace Meldemex.Core.Reflection
{
    public static class ExpressonExtensions
    {
        public static string GetPropertyName<T, K>(this Expression<Func<T, K>> expr)
        {
            var expression = expr.Body;

            switch (expression.NodeType)
            {
                // For example, x => (object)x.Id with an int Id has a Convert body whose operand
                // is x.Id, giving "Id".
                case ExpressionType.Convert:
                case ExpressionType.ConvertChecked:
                    var operand = ((UnaryExpression)expression).Operand;

                    if (operand.NodeType == ExpressionType.MemberAccess)
                        return ((MemberExpression)operand).Member.Name;
                    break;
                case ExpressionType.MemberAccess:
                    // Only the outermost access counts, so x => x.Address.City gives "City".
                    return ((MemberExpression)expression).Member.Name;
            }

            // Reached for any other body, such as a method call, or a Convert that does not wrap a
            // member access.
            throw new ArgumentException("Expected expr to be a MemberExpression, or UnaryExpression that wraps a MemberExpression, but was {0}.".FormatWith(expression.GetType()), "expr");
        }

        public static string GetPropertyName<T, K>(this T obj, Expression<Func<T, K>> expr)
        {
            return expr.GetPropertyName();
        }

        public static string GetPropertyName<T>(this Expression<Func<T>> expr)
        {
            var expression = expr.Body;

            switch (expression.NodeType)
            {
                case ExpressionType.Convert:
                case ExpressionType.ConvertChecked:
                    var operand = ((UnaryExpression)expression).Operand;
                    if (operand.NodeType == ExpressionType.MemberAccess)
                        return ((MemberExpression)operand).Member.Name;
                    break;
                case ExpressionType.MemberAccess:
                    return ((MemberExpression)expression).Member.Name;
            }

            throw new ArgumentException("Expected expr to be a MemberExpression, or UnaryExpression that wraps a MemberExpression, but was {0}.".FormatWith(expression.GetType()), "expr");
        }

        public static string GetPropertyName<T>(this object obj, Expression<Func<T>> expr)
        {
            return expr.GetPropertyName();
        }
    }
}
