using System.Linq.Expressions;

namespace Meldemex.Core.Reflection
{
    public static class LambdaExpressionExtensions
    {
        /// <summary>
        /// The method that the lambda's body calls.
        /// </summary>
        public static Member AsMethod(this LambdaExpression expression)
        {
            return new Member(((MethodCallExpression)expression.Body).Method);
        }

        /// <summary>
        /// The member the body reads, or the method it calls; a boxing Convert is unwrapped first.
        /// </summary>
        public static Member AsMemberOrMethod(this LambdaExpression expression)
        {
            var body = expression.Body;
            if (body.NodeType == ExpressionType.Convert)
                body = ((UnaryExpression)body).Operand;
            var member = body as MemberExpression;
            return member != null ? new Member(member) : new Member(((MethodCallExpression)body).Method);
        }
    }
}
